/*
 * Holds the four action lists of an installable PDU, one per step, as plain get/set properties
 * with no defaults, so a list left unset stays null. When an item carrying these elements is
 * activated, the created PDU gets new install and uninstall lists holding the same action objects.
 * Nothing here creates or copies a list, so the lists a caller assigns are shared with it.
 */
namespace IXVEVO.InstallConfig.CSI
{
    using System.Collections.Generic;

    /// <summary>
    /// Action lists of an installable PDU, one per install step.
    /// </summary>
    public class InstallablePDUElements : PDUElements
    {
        private List<PDUEngineActionItem> m_prepareToInstallActions;
        private List<PDUEngineActionItem> m_installActions;
        private List<PDUEngineActionItem> m_uninstallActions;
        private List<PDUEngineActionItem> m_postInstallActions;

        public List<PDUEngineActionItem> PrepareToInstallActions
        {
            get { return this.m_prepareToInstallActions; }
            set { this.m_prepareToInstallActions = value; }
        }

        public List<PDUEngineActionItem> InstallActions
        {
            get { return this.m_installActions; }
            set { this.m_installActions = value; }
        }

        public List<PDUEngineActionItem> UninstallActions
        {
            get { return this.m_uninstallActions; }
            set { this.m_uninstallActions = value; }
        }

        public List<PDUEngineActionItem> PostInstallActions
        {
            get { return this.m_postInstallActions; }
            set { this.m_postInstallActions = value; }
        }
    }
}
