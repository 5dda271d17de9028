/*
 * Builds an installer configuration in code, wires it to a console logger, a name-to-type
 * container and a PDUProvider, and drives an installing engine through activation, preparation and
 * install, printing what each stage produced. Main configures three items, two of which share the
 * GUID it then gives the engine, so only those two match the engine's type. The container creates
 * an object for a class name by looking up its registered type. ExampleEngine fills each PDU's
 * cleanup actions from its uninstall actions, then prints every install action that passes the
 * engine's skip rules, handing a pause command to HandleTestAction on a "Test" action. The
 * engine's PDUTypeID and IsReConnect are set before ActivatePDUsForThisEngine and Install, which
 * both depend on them.
 */
namespace IXVEVO.PDUObjects.CSI.Example
{
    using System;
    using System.Collections.Generic;

    using IXVEVO.CommonTools.CSI;
    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    /// <summary>
    /// Prints each log line with its level.
    /// </summary>
    public class ConsoleLogger : ILogger
    {
        /// <summary>
        /// The category is not printed; only the level prefix and the message reach the console.
        /// </summary>
        public void LogInfo(string message, LogCat category) { Console.WriteLine("[INFO] " + message); }

        public void LogWarning(string message, LogCat category) { Console.WriteLine("[WARNING] " + message); }

        public void LogError(string message, LogCat category) { Console.WriteLine("[ERROR] " + message); }

        /// <summary>
        /// Concatenation calls the exception's ToString, which prints its type, message and stack
        /// trace rather than the message alone.
        /// </summary>
        public void LogError(Exception exception, LogCat category) { Console.WriteLine("[ERROR] " + exception); }
    }

    /// <summary>
    /// Creates the class registered under a name; an unregistered name throws KeyNotFoundException.
    /// </summary>
    public class DictionaryContainer : IDIContainer
    {
        /// <summary>
        /// Kept as the caller's dictionary object, not a copy, so entries the caller adds later are
        /// also resolvable.
        /// </summary>
        private Dictionary<string, Type> m_registrations;

        public DictionaryContainer(Dictionary<string, Type> registrations)
        {
            m_registrations = registrations;
        }

        /// <summary>
        /// Creates a new instance on every call through the type's public parameterless
        /// constructor, then casts it to T. A name with no entry throws KeyNotFoundException from
        /// the indexer, and a type not assignable to T throws InvalidCastException.
        /// </summary>
        public T Resolve<T>(string name)
        {
            return (T)Activator.CreateInstance(m_registrations[name]);
        }
    }

    /// <summary>
    /// Installer configuration made in code.
    /// </summary>
    public class ExampleConfig : IInstallerConfig
    {
        /// <summary>
        /// Created once and exposed directly with no setter, so Main adds items to this same list
        /// in place.
        /// </summary>
        private List<PDUItem> m_pduItems = new List<PDUItem>();

        public List<PDUItem> PDUItems
        {
            get { return m_pduItems; }
        }
    }

    /// <summary>
    /// An installing engine: PrepareToInstall fills cleanup from uninstall, Install prints the
    /// actions that run and pauses for a "Test" action. The other steps do nothing.
    /// </summary>
    public class ExampleEngine : InstallPDUEngine
    {
        public ExampleEngine(ILogger logger, IInstallerConfig installerConfig, IPDUProvider pduProvider)
            : base(logger, installerConfig, pduProvider)
        {
        }

        /// <summary>
        /// Plain auto-properties that only store values; the step counts below report zero and no
        /// reboot is ever needed.
        /// </summary>
        public override List<InstallablePDU> InstallFeaturesAvailable { get; set; }
        public override DeviceConnectionType ConnectionType { get; set; }
        public override Installer_NetworkPrinterPort PrinterPort { get; set; }
        public override Installer_NetworkPrinter NetworkPrinter { get; set; }
        public override string USBPortName { get; set; }
        public override DeviceConnectionType CurrentConnection { get; set; }
        /// <summary>
        /// Handlers added here are discarded, so subscribers never receive status.
        /// </summary>
        public override event EventHandler StatusEvent { add { } remove { } }
        public override int NumStepsPrepareToInstall { get { return 0; } }
        public override int NumStepsInstall { get { return 0; } }
        public override int NumStepsCleanup { get { return 0; } }
        public override int NumStepsUninstall { get { return 0; } }
        public override bool IsRebootNeeded { get { return false; } }
        /// <summary>
        /// ShouldActionBeProcessed reads these two modes to skip actions flagged for them.
        /// </summary>
        public override bool IsReConnect { get; set; }
        public override bool IsHWFirst { get; set; }
        public override string PrintDriverModelName { get { return null; } }
        public override string PrinterFriendlyName { get { return null; } }
        /// <summary>
        /// These steps report NoError without doing any work.
        /// </summary>
        public override ReturnStatusType PostInstall() { return ReturnStatusType.NoError; }
        public override ReturnStatusType Cleanup() { return ReturnStatusType.NoError; }
        public override ReturnStatusType Uninstall() { return ReturnStatusType.NoError; }
        public override ReturnStatusType UninstallUSBSOWPrinter(string printerName, string portName) { return ReturnStatusType.NoError; }

        public override ReturnStatusType PrepareToInstall()
        {
            // Walks the PDUs activated earlier; with none it does nothing and still returns
            // NoError.
            foreach (InstallablePDU pdu in PDUList)
            {
                // Gives the PDU a new cleanup list holding its uninstall actions when it has none,
                // and leaves an existing cleanup list untouched.
                AddUninstallActionsForCleanup(pdu);
            }

            return ReturnStatusType.NoError;
        }

        public override ReturnStatusType Install(Installer_NetworkPrinterPort printerPort, bool criticalInstall)
        {
            foreach (InstallablePDU pdu in PDUList)
            {
                // A null install list is treated as empty, so that PDU prints nothing.
                foreach (PDUEngineActionItem action in pdu.InstallActions ?? new List<PDUEngineActionItem>())
                {
                    // With IsReConnect set by Main, CreatePrinterPort is skipped for its
                    // SkipOnReconnect flag, so PrintDriver prints CopyDriverFiles and Test only.
                    if (ShouldActionBeProcessed(action))
                    {
                        Console.WriteLine("Install " + pdu.PDUName + ": " + action.ActionType);
                        if (action.ActionType == "Test")
                        {
                            // The returned status is ignored, so the loop continues whatever the
                            // command yields.
                            HandleTestAction("PAUSE500");
                        }
                    }
                }
            }

            return ReturnStatusType.NoError;
        }
    }

    public static class Program
    {
        /// <summary>
        /// Treats a null list as zero, since a PDU's action lists may be null after activation.
        /// </summary>
        private static int Count(List<PDUEngineActionItem> actions)
        {
            return actions == null ? 0 : actions.Count;
        }

        public static void Main()
        {
            // A fresh GUID each run; it only has to be the same value on the engine and on the
            // items it should activate.
            Guid driverType = Guid.NewGuid();
            ExampleConfig config = new ExampleConfig();
            // The only item with elements; its single uninstall action later becomes its cleanup
            // action in PrepareToInstall.
            config.PDUItems.Add(new PDUItem
            {
                Name = "PrintDriver",
                ClassName = "DriverPDU",
                PDUTypeID = driverType,
                PDUElements = new InstallablePDUElements
                {
                    InstallActions = new List<PDUEngineActionItem>
                    {
                        new PDUEngineActionItem { ActionType = "CopyDriverFiles" },
                        new PDUEngineActionItem { ActionType = "CreatePrinterPort", SkipOnReconnect = true },
                        new PDUEngineActionItem { ActionType = "Test" },
                    },
                    UninstallActions = new List<PDUEngineActionItem> { new PDUEngineActionItem { ActionType = "DeleteDriverFiles" } },
                },
            });
            // Shares the engine's type ID but carries no elements.
            config.PDUItems.Add(new PDUItem { Name = "StatusMonitor", ClassName = "DriverPDU", PDUTypeID = driverType });
            // Has its own type ID, so activation leaves it out and its class name, which the
            // container has no entry for, is never resolved.
            config.PDUItems.Add(new PDUItem { Name = "ScanUtility", ClassName = "ScanPDU", PDUTypeID = Guid.NewGuid() });

            ILogger logger = new ConsoleLogger();
            // Only DriverPDU is registered, mapped to InstallablePDU itself, so both matching
            // items become plain InstallablePDU objects.
            IDIContainer container = new DictionaryContainer(new Dictionary<string, Type> { { "DriverPDU", typeof(InstallablePDU) } });
            // The provider and the engine share one logger and one config.
            ExampleEngine engine = new ExampleEngine(logger, config, new PDUProvider(logger, container, config));
            engine.PDUEngineName = "Driver engine";
            // Decides which configured items activate: only those whose PDUTypeID equals this
            // value.
            engine.PDUTypeID = driverType;
            engine.IsReConnect = true;

            // Prints the returned status: NoError when at least one item matched,
            // ThereWillBeAnError when none did.
            Console.WriteLine("Activation: " + engine.ActivatePDUsForThisEngine());
            foreach (InstallablePDU pdu in engine.PDUList)
            {
                Console.WriteLine(pdu.PDUName + ": " + Count(pdu.InstallActions) + " install, " + Count(pdu.UninstallActions) + " uninstall actions");
            }

            // Runs after activation because it walks PDUList; its return value is ignored.
            engine.PrepareToInstall();
            foreach (InstallablePDU pdu in engine.PDUList)
            {
                Console.WriteLine(pdu.PDUName + ": " + Count(pdu.CleanupActions) + " cleanup actions");
            }

            // Passes no printer port; ExampleEngine.Install reads neither parameter.
            engine.Install(null, false);
        }
    }
}
