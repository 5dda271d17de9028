/*
 * Supplies the doubles the engine tests build on: a logger that records lines, a container that
 * creates InstallablePDU objects and can be made to fail, a config whose item list tests set, and
 * an engine whose own steps do nothing. Tests pass the same logger, container and config to both a
 * PDUProvider and a TestEngine, then read TestLogger.Lines and TestContainer.ResolvedNames to see
 * what activation did. TestEngine's Call methods expose the base class's protected helpers so
 * their rules can be checked directly.
 */
namespace IXVEVO.PDUObjects.CSI.Tests
{
    using System;
    using System.Collections.Generic;

    using IXVEVO.CommonTools.CSI;
    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    /// <summary>
    /// Keeps every line logged, prefixed with its level.
    /// </summary>
    public class TestLogger : ILogger
    {
        /// <summary>
        /// Each line is the level word, a space and the message with the category dropped; tests
        /// match these exact strings.
        /// </summary>
        public List<string> Lines { get; } = new List<string>();

        public void LogInfo(string message, LogCat category) { Lines.Add("INFO " + message); }

        public void LogWarning(string message, LogCat category) { Lines.Add("WARNING " + message); }

        public void LogError(string message, LogCat category) { Lines.Add("ERROR " + message); }

        /// <summary>
        /// Keeps only the exception's Message, without its type or stack trace.
        /// </summary>
        public void LogError(Exception exception, LogCat category) { Lines.Add("ERROR " + exception.Message); }
    }

    /// <summary>
    /// Creates an InstallablePDU for every class name but FailingClassName, and records the names asked for.
    /// </summary>
    public class TestContainer : IDIContainer
    {
        /// <summary>
        /// A name is recorded before the failure check, so a failing name still shows in the list.
        /// </summary>
        public List<string> ResolvedNames { get; } = new List<string>();

        /// <summary>
        /// While this is null, only a null class name is made to fail.
        /// </summary>
        public string FailingClassName { get; set; }

        public T Resolve<T>(string name)
        {
            ResolvedNames.Add(name);
            if (name == FailingClassName)
            {
                throw new InvalidOperationException("No class registered as " + name);
            }

            // Cast through object because T is unconstrained; a T not assignable from
            // InstallablePDU throws InvalidCastException.
            return (T)(object)new InstallablePDU();
        }
    }

    /// <summary>
    /// Configuration whose items each test sets.
    /// </summary>
    public class TestConfig : IInstallerConfig
    {
        /// <summary>
        /// Settable, and null until a test assigns it, so an engine over an untouched config sees a
        /// null item list.
        /// </summary>
        public List<PDUItem> PDUItems { get; set; }
    }

    /// <summary>
    /// An installing engine whose own steps do nothing; it lets the tests call the shared rules.
    /// </summary>
    public class TestEngine : InstallPDUEngine
    {
        public TestEngine(ILogger logger, IInstallerConfig installerConfig, IPDUProvider pduProvider)
            : base(logger, installerConfig, pduProvider)
        {
        }

        /// <summary>
        /// Plain auto-properties; IsReConnect and IsHWFirst are the ones the skip rules read.
        /// </summary>
        public override List<InstallablePDU> InstallFeaturesAvailable { get; set; }
        public override DeviceConnectionType ConnectionType { get; set; }
        public override Installer_NetworkPrinterPort PrinterPort { get; set; }
        public override Installer_NetworkPrinter NetworkPrinter { get; set; }
        public override string USBPortName { get; set; }
        public override DeviceConnectionType CurrentConnection { get; set; }
        /// <summary>
        /// Handlers added here are discarded.
        /// </summary>
        public override event EventHandler StatusEvent { add { } remove { } }
        public override int NumStepsPrepareToInstall { get { return 0; } }
        public override int NumStepsInstall { get { return 0; } }
        public override int NumStepsCleanup { get { return 0; } }
        public override int NumStepsUninstall { get { return 0; } }
        public override bool IsRebootNeeded { get { return false; } }
        public override bool IsReConnect { get; set; }
        public override bool IsHWFirst { get; set; }
        public override string PrintDriverModelName { get { return null; } }
        public override string PrinterFriendlyName { get { return null; } }
        /// <summary>
        /// Every step returns NoError without doing any work, so only the base class's behaviour is
        /// under test.
        /// </summary>
        public override ReturnStatusType PrepareToInstall() { return ReturnStatusType.NoError; }
        public override ReturnStatusType Install(Installer_NetworkPrinterPort printerPort, bool criticalInstall) { return ReturnStatusType.NoError; }
        public override ReturnStatusType PostInstall() { return ReturnStatusType.NoError; }
        public override ReturnStatusType Cleanup() { return ReturnStatusType.NoError; }
        public override ReturnStatusType Uninstall() { return ReturnStatusType.NoError; }
        public override ReturnStatusType UninstallUSBSOWPrinter(string printerName, string portName) { return ReturnStatusType.NoError; }

        /// <summary>
        /// Public wrappers that let tests call the protected helpers directly.
        /// </summary>
        public bool CallShouldActionBeProcessed(PDUEngineActionItem action) { return ShouldActionBeProcessed(action); }

        public void CallAddUninstallActionsForCleanup(InstallablePDU pdu) { AddUninstallActionsForCleanup(pdu); }

        public ReturnStatusType CallHandleTestAction(string command) { return HandleTestAction(command); }
    }
}
