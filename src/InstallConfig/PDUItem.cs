/*
 * Holds one configured PDU as plain settable fields with no validation or defaults, so unset
 * strings, lists and elements stay null and both GUIDs stay Guid.Empty. An engine activates only
 * the items whose PDUTypeID equals its own, asking the container for each one's ClassName, and a
 * null entry in the config list is passed over. The created PDU takes its name, localized name,
 * PDUID, critical flag, dependency list and action lists from the item.
 */
namespace IXVEVO.InstallConfig.CSI
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One configured PDU: its identity, flags, the class that implements it and its elements.
    /// </summary>
    public class PDUItem
    {
        private string m_name;
        /// <summary>
        /// Becomes the created PDU's LocalizedName.
        /// </summary>
        private string m_nameLoc;
        private string m_localizationKey;
        private string m_pduDataPath;
        private string m_dateCode;
        /// <summary>
        /// The key handed to IDIContainer.Resolve; the example container throws
        /// KeyNotFoundException for a name it does not hold.
        /// </summary>
        private string m_className;
        private string m_assemblyName;
        /// <summary>
        /// Compared with the engine's PDUTypeID to pick the items it activates, so items of several
        /// engines can share one config list.
        /// </summary>
        private Guid m_pduTypeID;
        /// <summary>
        /// Copied onto the created PDU as its PDUID.
        /// </summary>
        private Guid m_pduID;
        private bool m_isCustomerVisibleAtInstall;
        private bool m_isCustomerVisiblePostInstall;
        /// <summary>
        /// Copied onto the created PDU as its IsCritical flag.
        /// </summary>
        private bool m_isCritical;
        private bool m_isSelected;
        private bool m_isIndividuallySelectable;
        private bool m_isToolbar;
        /// <summary>
        /// Handed to the created PDU as the same list object, not a copy.
        /// </summary>
        private List<string> m_dependentUponPDU;
        /// <summary>
        /// Typed as the base class; an InstallablePDUElements object here supplies the PDU's action
        /// lists.
        /// </summary>
        private PDUElements m_pduElements;

        public string Name
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        public string NameLoc
        {
            get { return this.m_nameLoc; }
            set { this.m_nameLoc = value; }
        }

        public string LocalizationKey
        {
            get { return this.m_localizationKey; }
            set { this.m_localizationKey = value; }
        }

        public string PDUDataPath
        {
            get { return this.m_pduDataPath; }
            set { this.m_pduDataPath = value; }
        }

        public string DateCode
        {
            get { return this.m_dateCode; }
            set { this.m_dateCode = value; }
        }

        public string ClassName
        {
            get { return this.m_className; }
            set { this.m_className = value; }
        }

        public string AssemblyName
        {
            get { return this.m_assemblyName; }
            set { this.m_assemblyName = value; }
        }

        public Guid PDUTypeID
        {
            get { return this.m_pduTypeID; }
            set { this.m_pduTypeID = value; }
        }

        public Guid PDUID
        {
            get { return this.m_pduID; }
            set { this.m_pduID = value; }
        }

        public bool IsCustomerVisibleAtInstall
        {
            get { return this.m_isCustomerVisibleAtInstall; }
            set { this.m_isCustomerVisibleAtInstall = value; }
        }

        public bool IsCustomerVisiblePostInstall
        {
            get { return this.m_isCustomerVisiblePostInstall; }
            set { this.m_isCustomerVisiblePostInstall = value; }
        }

        public bool IsCritical
        {
            get { return this.m_isCritical; }
            set { this.m_isCritical = value; }
        }

        public bool IsSelected
        {
            get { return this.m_isSelected; }
            set { this.m_isSelected = value; }
        }

        public bool IsIndividuallySelectable
        {
            get { return this.m_isIndividuallySelectable; }
            set { this.m_isIndividuallySelectable = value; }
        }

        public bool IsToolbar
        {
            get { return this.m_isToolbar; }
            set { this.m_isToolbar = value; }
        }

        public List<string> DependentUponPDU
        {
            get { return this.m_dependentUponPDU; }
            set { this.m_dependentUponPDU = value; }
        }

        public PDUElements PDUElements
        {
            get { return this.m_pduElements; }
            set { this.m_pduElements = value; }
        }
    }
}
