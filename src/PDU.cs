namespace IXVEVO.PDUObjects.CSI
{
    using System;
    using System.Collections.Generic;

    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    /// <summary>
    /// Base for every installable unit an engine resolves from the installer configuration.
    /// Identity, display and selection flags are plain stored values with no validation, so null
    /// names or an empty Guid pass through unchanged.
    /// </summary>
    public abstract class PDU
    {
        private string m_pduName;
        private Guid m_pduID;
        private Guid m_pduTypeID;
        private string m_localizedName;
        private string m_localizationKey;
        private FeatureType m_featureType;
        /// <summary>
        /// Visibility, criticality, selection and toolbar flags all start false until Setup copies
        /// them from the configuration item.
        /// </summary>
        private bool m_isCustomerVisibleAtInstall = false;
        private bool m_isCustomerVisiblePostInstall = false;
        private bool m_isCritical = false;
        private bool m_isSelected = false;
        private bool m_isIndividuallySelectable = false;
        private string m_pduDataPath;
        private string m_dateCode;
        private string m_pduVersion;
        private bool m_isToolbar = false;

        /// <summary>
        /// Names of other PDUs this one depends on; the list is taken by reference from the
        /// configuration item, not copied.
        /// </summary>
        public abstract List<string> DependentUponPDU { get; set; }

        /// <summary>
        /// Implementations may refuse this; the installable subclass always throws
        /// NotSupportedException.
        /// </summary>
        public abstract ReturnStatusType Initialize();

        /// <summary>
        /// Fills this instance from a configuration item; the engine supplies GetActions so action
        /// lists come out as new lists or null.
        /// </summary>
        public abstract void Setup(PDUEngine pduEngine, PDUItem pduItem);

        /// <summary>
        /// Gets or sets the name of the PDU
        /// </summary>
        public string PDUName
        {
            get
            {
                return this.m_pduName;
            }
            set
            {
                this.m_pduName = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the PDU
        /// </summary>
        public Guid PDUID
        {
            get
            {
                return this.m_pduID;
            }
            set
            {
                this.m_pduID = value;
            }
        }

        /// <summary>
        /// Gets or sets the PDU's type id
        /// </summary>
        public Guid PDUTypeID
        {
            get
            {
                return this.m_pduTypeID;
            }
            set
            {
                this.m_pduTypeID = value;
            }
        }

        /// <summary>
        /// Gets or sets the "localized" name
        /// </summary>
        public string LocalizedName
        {
            get
            {
                return this.m_localizedName;
            }
            set
            {
                this.m_localizedName = value;
            }
        }

        /// <summary>
        /// Gets or sets the localization Key
        /// </summary>
        public string LocalizationKey
        {
            get
            {
                return this.m_localizationKey;
            }
            set
            {
                this.m_localizationKey = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of feature
        /// </summary>
        public FeatureType TypeOfFeature
        {
            get
            {
                return this.m_featureType;
            }
            set
            {
                this.m_featureType = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not this PDU is customer visible during the install wizard
        /// </summary>
        public bool IsCustomerVisibleAtInstall
        {
            get
            {
                return this.m_isCustomerVisibleAtInstall;
            }
            set
            {
                this.m_isCustomerVisibleAtInstall = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not this PDU is visible to the customer after the install is complete
        /// </summary>
        public bool IsCustomerVisiblePostInstall
        {
            get
            {
                return this.m_isCustomerVisiblePostInstall;
            }
            set
            {
                this.m_isCustomerVisiblePostInstall = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not this is a critical PDU for this program.
        /// </summary>
        public bool IsCritical
        {
            get
            {
                return this.m_isCritical;
            }
            set
            {
                this.m_isCritical = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not this is PDU is selected.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.m_isSelected;
            }
            set
            {
                this.m_isSelected = value;
            }
        }

        /// <summary>
        /// Gets or sets whether or not the PDU is individually selectable.
        /// </summary>
        public bool IsIndividuallySelectable
        {
            get
            {
                return this.m_isIndividuallySelectable;
            }
            set
            {
                this.m_isIndividuallySelectable = value;
            }
        }

        /// <summary>
        /// Get's or sets the path to the PDU's data
        /// </summary>
        public string PDUDataPath
        {
            // Stored as given; nothing here checks that the path exists.
            get
            {
                return this.m_pduDataPath;
            }

            set
            {
                this.m_pduDataPath = value;
            }
        }

        /// <summary>
        /// Get's or sets the PDU's date code
        /// </summary>
        public string DateCode
        {
            // Kept as a string, so no format is enforced.
            get
            {
                return this.m_dateCode;
            }

            set
            {
                this.m_dateCode = value;
            }
        }

        /// <summary>
        /// Get's or sets if the PDU should go in the Toolbar Group
        /// </summary>
        public bool IsToolbar
        {
            get
            {
                return this.m_isToolbar;
            }

            set
            {
                this.m_isToolbar = value;
            }
        }

        /// <summary>
        /// Get's or sets the PDU's version
        /// </summary>
        public string PDUVersion
        {
            get
            {
                return this.m_pduVersion;
            }

            set
            {
                this.m_pduVersion = value;
            }
        }
    }
}
