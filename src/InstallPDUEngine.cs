/*
 * Extends the PDU engine with install-time settings for connection type, network printer, port and
 * USB port, plus a status event. It also gives subclasses protected helpers for running action
 * lists. ShouldActionBeProcessed decides per action from the abstract IsReConnect and IsHWFirst
 * flags, AddUninstallActionsForCleanup seeds a PDU's cleanup list from its uninstall list, and
 * HandleTestAction maps test commands to blocking pauses through Delay.
 */
namespace IXVEVO.PDUObjects.CSI
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    using IXVEVO.CommonTools.CSI;
    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    public abstract class InstallPDUEngine : PDUEngine
    {
        public InstallPDUEngine(ILogger logger, IInstallerConfig installerConfig, IPDUProvider pduProvider)
            : base(logger, installerConfig, pduProvider)
        {
        }

        public abstract List<InstallablePDU> InstallFeaturesAvailable { get; set; }

        public abstract DeviceConnectionType ConnectionType { get; set; }

        public abstract Installer_NetworkPrinterPort PrinterPort { get; set; }

        public abstract Installer_NetworkPrinter NetworkPrinter { get; set; }

        public abstract string USBPortName { get; set; }

        public abstract DeviceConnectionType CurrentConnection { get; set; }

        public abstract event EventHandler StatusEvent;

        protected bool ShouldActionBeProcessed(PDUEngineActionItem action)
        {
            m_logger.LogInfo("IsReconnect = " + IsReConnect + ", SkipOnReconnect = " + action.SkipOnReconnect, LogCat.PDU);
            m_logger.LogInfo("IsHWFirst = " + IsHWFirst + ", SkipOnHWFirst = " + action.SkipOnHWFirst, LogCat.PDU);
            bool processAction = true;

            // Reconnect mode is checked first and wins: with both IsReConnect and IsHWFirst true,
            // only SkipOnReconnect counts, so an action with SkipOnHWFirst true and
            // SkipOnReconnect false still runs. When neither mode is set, every action runs.
            if (IsReConnect)
            {
                // skip if user selected Skip on reconnect
                if (action.SkipOnReconnect)
                {
                    m_logger.LogInfo("Action: " + action.ActionType + " will be skipped for ReConnect. SkipOnReconnect is set to true.", LogCat.PDU);
                    processAction = false;
                }
            }
            else if (IsHWFirst)
            {
                // skip if user selected Skip on First Use
                if (action.SkipOnHWFirst)
                {
                    m_logger.LogInfo("Action: " + action.ActionType + " will be skipped for HWFirst. SkipOnHWFirst is set to true.", LogCat.PDU);
                    processAction = false;
                }
            }

            m_logger.LogInfo("Returning: " + processAction, LogCat.PDU);
            return processAction;
        }

        protected void AddUninstallActionsForCleanup(InstallablePDU pdu)
        {
            // Copies only when uninstall actions exist and CleanupActions is flagged by IsNull or
            // has zero entries, so cleanup actions already present are kept.
            if (pdu.UninstallActions != null && pdu.UninstallActions.Count > 0 && (pdu.CleanupActions.IsNull() || pdu.CleanupActions.Count.Equals(0)))
            {
                // A new list holding the same action objects, so later adding or removing entries
                // in one list leaves the other unchanged.
                List<PDUEngineActionItem> actions = new List<PDUEngineActionItem>();

                foreach (PDUEngineActionItem action in pdu.UninstallActions)
                {
                    actions.Add(action);
                }

                pdu.CleanupActions = actions;
            }
        }

        protected ReturnStatusType HandleTestAction(string command)
        {
            ReturnStatusType rst = ReturnStatusType.ThereWillBeAnError;

            this.m_logger.LogInfo("Test Command: " + command, LogCat.PDU);

            // Matching ignores case, so "pause500" selects the 500 ms pause; command must not be
            // null because ToUpperInvariant is called on it.
            switch (command.ToUpperInvariant())
            {
                case "PAUSE500":
                    rst = Delay(500);
                    break;
                case "PAUSE1000":
                    rst = Delay(1000);
                    break;
                case "PAUSE5MINUTES":
                    // 5 * 60 * 1000 = 300000 milliseconds.
                    rst = Delay(5 * 60 * 1000);
                    break;
                default:
                    // Unknown commands are logged but still report NoError, so they do not fail
                    // the caller.
                    rst = ReturnStatusType.NoError;
                    m_logger.LogInfo("Unrecognized Test Command received: " + command, LogCat.PDU);
                    break;
            }

            m_logger.LogInfo("Returning: " + rst.ToString(), LogCat.PDU);
            return rst;
        }

        protected ReturnStatusType Delay(int delayTime)
        {
            this.m_logger.LogInfo("Delaying: " + delayTime + " milliseconds...", LogCat.PDU);
            // Blocks the calling thread for the whole interval with no cancellation; the result is
            // NoError whenever Sleep returns.
            Thread.Sleep(delayTime);

            return ReturnStatusType.NoError;
        }
    }
}
