/*
 * Turns one configured PDU item into an installable PDU: Setup copies the item's identity,
 * visibility and selection flags and dependency names, then fills the prepare, install, uninstall
 * and post-install action lists by passing the item's element lists through the engine's
 * GetActions. Cleanup actions are not filled here; InstallPDUEngine.AddUninstallActionsForCleanup
 * can seed them from the uninstall list. Initialize is not supported, so instances are prepared
 * through Setup, as PDUProvider does.
 */
namespace IXVEVO.PDUObjects.CSI
{
    using System;
    using System.Collections.Generic;

    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    /// <summary>
    /// Installable PDU class
    /// </summary>
    public class InstallablePDU : PDU
    {
        /// <summary>
        /// Each action list stays null until set, and GetActions returns null for an empty
        /// configured list, so users of these properties must allow null.
        /// </summary>
        private List<PDUEngineActionItem> m_prepareToInstallActions = null;
        private List<PDUEngineActionItem> m_installActions = null;
        private List<PDUEngineActionItem> m_postInstallActions = null;
        private List<PDUEngineActionItem> m_cleanupActions = null;
        private List<PDUEngineActionItem> m_uninstallActions = null;
        private List<string> m_dependentUponPDU = null;

        public override void Setup(PDUEngine pduEngine, PDUItem pduItem)
        {
            this.PDUName = pduItem.Name;
            this.LocalizedName = pduItem.NameLoc;
            this.LocalizationKey = pduItem.LocalizationKey;
            this.PDUTypeID = pduItem.PDUTypeID;
            this.PDUID = pduItem.PDUID;
            this.PDUDataPath = pduItem.PDUDataPath;
            this.DateCode = pduItem.DateCode;
            this.IsCustomerVisibleAtInstall = pduItem.IsCustomerVisibleAtInstall;
            this.IsCustomerVisiblePostInstall = pduItem.IsCustomerVisiblePostInstall;
            this.IsCritical = pduItem.IsCritical;
            this.IsSelected = pduItem.IsSelected;
            this.IsIndividuallySelectable = pduItem.IsIndividuallySelectable;
            this.IsToolbar = pduItem.IsToolbar;
            this.DependentUponPDU = pduItem.DependentUponPDU;

            // A plain cast: a null PDUElements gives null and skips the action lists, while
            // elements of another type throw InvalidCastException, which PDUProvider catches and
            // turns into ErrorFatal.
            InstallablePDUElements installablePDUElements = (InstallablePDUElements)pduItem.PDUElements;

            if (installablePDUElements != null)
            {
                // GetActions returns a fresh list of the same action objects, or null when the
                // configured list is null or empty.
                this.PrepareToInstallActions = pduEngine.GetActions(installablePDUElements.PrepareToInstallActions);
                this.InstallActions = pduEngine.GetActions(installablePDUElements.InstallActions);
                this.UninstallActions = pduEngine.GetActions(installablePDUElements.UninstallActions);
                this.PostInstallActions = pduEngine.GetActions(installablePDUElements.PostInstallActions);
            }
        }

        public List<PDUEngineActionItem> PrepareToInstallActions
        {
            get
            {
                return this.m_prepareToInstallActions;
            }

            set
            {
                this.m_prepareToInstallActions = value;
            }
        }

        public List<PDUEngineActionItem> InstallActions
        {
            get
            {
                return this.m_installActions;
            }

            set
            {
                this.m_installActions = value;
            }
        }

        public List<PDUEngineActionItem> PostInstallActions
        {
            get
            {
                return this.m_postInstallActions;
            }

            set
            {
                this.m_postInstallActions = value;
            }
        }

        /// <summary>
        /// Setup never assigns this list, so it stays null unless AddUninstallActionsForCleanup or
        /// another caller sets it.
        /// </summary>
        public List<PDUEngineActionItem> CleanupActions
        {
            get
            {
                return this.m_cleanupActions;
            }

            set
            {
                this.m_cleanupActions = value;
            }
        }

        public List<PDUEngineActionItem> UninstallActions
        {
            get
            {
                return this.m_uninstallActions;
            }

            set
            {
                this.m_uninstallActions = value;
            }
        }

        public override List<string> DependentUponPDU
        {
            get
            {
                return this.m_dependentUponPDU;
            }

            set
            {
                this.m_dependentUponPDU = value;
            }
        }

        public override ReturnStatusType Initialize()
        {
            // PDUProvider prepares instances only through Setup; calling this always throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
