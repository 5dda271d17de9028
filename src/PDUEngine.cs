/*
 * Base class for engines that gather the PDUs of one type: the constructor stores the logger,
 * installer configuration and provider, and ActivatePDUsForThisEngine asks the provider to rebuild
 * the PDU list for this engine. The provider matches configuration items against this engine's
 * PDUTypeID, so that ID must be set before activation, and each resulting PDU calls back into
 * GetActions during its setup. Subclasses supply the step counts, mode flags, printer names and
 * the install, cleanup and uninstall phases.
 */
namespace IXVEVO.PDUObjects.CSI
{
    using System;
    using System.Collections.Generic;

    using IXVEVO.CommonTools.CSI;
    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    /// <summary>
    /// A PDU Engine is a class that resolves all PDUs needed for a specified task.
    /// </summary>
    public abstract class PDUEngine : IPDUEngine
    {
        /// <summary>
        /// Protected so subclasses such as InstallPDUEngine log and read configuration through the
        /// same instances.
        /// </summary>
        protected ILogger m_logger;
        protected IInstallerConfig m_installerConfig;
        private IPDUProvider m_pduProvider;
        private string m_engineName;
        /// <summary>
        /// Null until the first activation; the provider writes a new list straight into this field
        /// through the ref argument.
        /// </summary>
        private List<PDU> m_pduList;
        /// <summary>
        /// Reset at the start of each activation; setting PDUList directly does not change it.
        /// </summary>
        private bool m_isPDUListInitialized;
        private Guid m_pduTypeID;
        private string m_dateCode;
        private bool m_includeToolbar;

        protected PDUEngine(ILogger logger, IInstallerConfig installerConfig, IPDUProvider pduProvider)
        {
            m_logger = logger;
            m_installerConfig = installerConfig;
            m_pduProvider = pduProvider;
        }

        public bool IsPDUListInitialized
        {
            get
            {
                return m_isPDUListInitialized;
            }
        }

        public string PDUEngineName
        {
            get
            {
                return m_engineName;
            }

            set
            {
                m_engineName = value;
            }
        }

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

        public string DateCode
        {
            get
            {
                return this.m_dateCode;
            }

            set
            {
                this.m_dateCode = value;
            }
        }

        public List<PDU> PDUList
        {
            get
            {
                return m_pduList;
            }

            // Adds a setter beyond the interface; replacing the list here leaves
            // IsPDUListInitialized as it was.
            set
            {
                m_pduList = value;
            }
        }

        public bool IncludeToolbar
        {
            get { return this.m_includeToolbar; }
            set { this.m_includeToolbar = value; }
        }

        public abstract int NumStepsPrepareToInstall { get; }

        public abstract int NumStepsInstall { get; }

        public abstract int NumStepsCleanup { get; }

        public abstract int NumStepsUninstall { get; }

        public abstract bool IsRebootNeeded { get; }

        public abstract bool IsReConnect { get; set; }

        public abstract bool IsHWFirst { get; set; }

        public abstract string PrintDriverModelName { get; }
        public abstract string PrinterFriendlyName { get; }

        /// <summary>
        /// The provider replaces m_pduList with a fresh list on every call, even when it then
        /// fails, so a failed run leaves a partial or empty list and IsPDUListInitialized false.
        /// </summary>
        public ReturnStatusType ActivatePDUsForThisEngine()
        {
            m_isPDUListInitialized = false;
            // Passing the field by ref lets the provider assign its new list directly, with no
            // copy back.
            ReturnStatusType rst = m_pduProvider.ResolveAll(this, ref m_pduList);

            switch (rst)
            {
                case ReturnStatusType.NoError:
                    m_logger.LogInfo("Success initializing: " + m_engineName, LogCat.PDU);
                    // Only a full success sets this flag; every call clears it first.
                    m_isPDUListInitialized = true;
                    break;

                case ReturnStatusType.ErrorFatal:
                    m_logger.LogError("Error initializing: " + m_engineName, LogCat.PDU);
                    break;

                // The provider returns this when no configuration item matched PDUTypeID or the
                // configuration was null; the list is then empty.
                case ReturnStatusType.ThereWillBeAnError:
                    m_logger.LogWarning("Warning: No PDUs found to match for PDU Engine: " + m_engineName, LogCat.PDU);
                    break;

                // Any other status is logged as an error and passed back unchanged.
                default:
                    m_logger.LogError("Error initializing: " + m_engineName, LogCat.PDU);
                    break;
            }

            return rst;
        }

        public abstract ReturnStatusType PrepareToInstall();
        public abstract ReturnStatusType Install(Installer_NetworkPrinterPort printerPort, bool criticalInstall);
        public abstract ReturnStatusType PostInstall();
        public abstract ReturnStatusType Cleanup();
        public abstract ReturnStatusType Uninstall();
        public abstract ReturnStatusType UninstallUSBSOWPrinter(string printerName, string portName);

        public List<PDUEngineActionItem> GetActions(List<PDUEngineActionItem> actionList)
        {
            // Example: a list of three actions gives a new three-entry list holding the same
            // action objects; a null or empty list gives null, never an empty list.
            if (actionList != null && actionList.Count > 0)
            {
                List<PDUEngineActionItem> actions = new List<PDUEngineActionItem>();

                foreach (PDUEngineActionItem action in actionList)
                {
                    actions.Add(action);
                }

                return actions;
            }
            else
            {
                return null;
            }
        }
    }
}
