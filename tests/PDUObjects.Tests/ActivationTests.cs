/*
 * Checks end to end how an engine activates its PDUs, building items in a test config and creating
 * a TestEngine over a real PDUProvider and a TestContainer that records each class name it is
 * asked for. xUnit makes a new instance of this class for each test, so the logger, container and
 * config fields start empty every time, while EngineType is one GUID for the whole run. The cases
 * cover matching and order, the item fields copied into the PDU, no match, a class failing on a
 * second activation, a config with no item list and a null config.
 */
namespace IXVEVO.PDUObjects.CSI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;
    using Xunit;

    /// <summary>
    /// PDUEngine.ActivatePDUsForThisEngine through a real PDUProvider and InstallablePDU.Setup.
    /// </summary>
    public class ActivationTests
    {
        private static readonly Guid EngineType = Guid.NewGuid();
        private readonly TestLogger m_logger = new TestLogger();
        private readonly TestContainer m_container = new TestContainer();
        private readonly TestConfig m_config = new TestConfig();

        /// <summary>
        /// Gives the engine the type EngineType, so only items created with that type are
        /// activated.
        /// </summary>
        private TestEngine CreateEngine(IInstallerConfig config)
        {
            TestEngine engine = new TestEngine(m_logger, config, new PDUProvider(m_logger, m_container, config));
            engine.PDUEngineName = "Test engine";
            engine.PDUTypeID = EngineType;
            return engine;
        }

        /// <summary>
        /// The class name is the item name plus "Class", so the container's recorded names show
        /// which items were resolved.
        /// </summary>
        private static PDUItem Item(string name, Guid pduTypeID)
        {
            return new PDUItem { Name = name, ClassName = name + "Class", PDUTypeID = pduTypeID };
        }

        [Fact]
        public void ActivateCreatesTheEnginesPDUsInConfigOrder()
        {
            PDUEngineActionItem install = new PDUEngineActionItem { ActionType = "Copy" };
            PDUEngineActionItem uninstall = new PDUEngineActionItem { ActionType = "Delete" };
            InstallablePDUElements elements = new InstallablePDUElements
            {
                PrepareToInstallActions = new List<PDUEngineActionItem>(),
                InstallActions = new List<PDUEngineActionItem> { install },
                UninstallActions = new List<PDUEngineActionItem> { uninstall },
            };
            PDUItem driver = Item("Driver", EngineType);
            driver.NameLoc = "Pilote";
            driver.PDUID = Guid.NewGuid();
            driver.IsCritical = true;
            driver.DependentUponPDU = new List<string> { "Port" };
            driver.PDUElements = elements;
            // Mixes a foreign type, a null entry and a second match: only Driver and Port may be
            // resolved, in list order, and the null entry is skipped without error.
            m_config.PDUItems = new List<PDUItem> { Item("Other", Guid.NewGuid()), driver, null, Item("Port", EngineType) };
            TestEngine engine = CreateEngine(m_config);

            Assert.Equal(ReturnStatusType.NoError, engine.ActivatePDUsForThisEngine());
            Assert.True(engine.IsPDUListInitialized);
            Assert.Equal(new[] { "DriverClass", "PortClass" }, m_container.ResolvedNames);
            Assert.Equal(new[] { "Driver", "Port" }, engine.PDUList.Select(p => p.PDUName));
            InstallablePDU pdu = (InstallablePDU)engine.PDUList[0];
            Assert.Equal("Pilote", pdu.LocalizedName);
            Assert.Equal(driver.PDUID, pdu.PDUID);
            Assert.True(pdu.IsCritical);
            Assert.Same(driver.DependentUponPDU, pdu.DependentUponPDU);
            // The install list is a new list that holds the same action object.
            Assert.NotSame(elements.InstallActions, pdu.InstallActions);
            Assert.Same(install, Assert.Single(pdu.InstallActions));
            Assert.Same(uninstall, Assert.Single(pdu.UninstallActions));
            // PrepareToInstallActions stays null even though the elements held an empty list.
            Assert.Null(pdu.PrepareToInstallActions);
            Assert.Null(pdu.PostInstallActions);
            // Activation leaves cleanup empty; AddUninstallActionsForCleanup fills it later from
            // uninstall.
            Assert.Null(pdu.CleanupActions);
        }

        [Fact]
        public void NoMatchingItemWarnsAndLeavesTheListUninitialized()
        {
            m_config.PDUItems = new List<PDUItem> { Item("Other", Guid.NewGuid()) };
            TestEngine engine = CreateEngine(m_config);

            Assert.Equal(ReturnStatusType.ThereWillBeAnError, engine.ActivatePDUsForThisEngine());
            Assert.False(engine.IsPDUListInitialized);
            Assert.Empty(engine.PDUList);
            // Only the level prefix is checked, not the wording of the warning.
            Assert.Contains(m_logger.Lines, line => line.StartsWith("WARNING "));
        }

        [Fact]
        public void FailingClassEndsTheResolveKeepingEarlierPDUs()
        {
            m_config.PDUItems = new List<PDUItem> { Item("Driver", EngineType), Item("Port", EngineType), Item("Help", EngineType) };
            TestEngine engine = CreateEngine(m_config);
            // The first activation succeeds with all three PDUs, so the second shows what a
            // failure does to a list that was already filled.
            Assert.Equal(ReturnStatusType.NoError, engine.ActivatePDUsForThisEngine());
            m_container.ResolvedNames.Clear();
            // From here on, resolving PortClass throws InvalidOperationException.
            m_container.FailingClassName = "PortClass";

            Assert.Equal(ReturnStatusType.ErrorFatal, engine.ActivatePDUsForThisEngine());
            Assert.False(engine.IsPDUListInitialized);
            // Resolving stops at the failing class; HelpClass is never asked for.
            Assert.Equal(new[] { "DriverClass", "PortClass" }, m_container.ResolvedNames);
            // The list was rebuilt and keeps only Driver, which was resolved before the failure.
            Assert.Equal(new[] { "Driver" }, engine.PDUList.Select(p => p.PDUName));
            // The exception reaches LogError(Exception), which TestLogger records as its Message.
            Assert.Contains("ERROR No class registered as PortClass", m_logger.Lines);
        }

        [Fact]
        public void NullPDUItemsThrows()
        {
            // m_config.PDUItems is left null here, which throws ApplicationException instead of
            // returning a status.
            TestEngine engine = CreateEngine(m_config);

            Assert.Throws<ApplicationException>(() => engine.ActivatePDUsForThisEngine());
        }

        [Fact]
        public void NullConfigGivesAnEmptyList()
        {
            // A null config, unlike a null item list, yields ThereWillBeAnError and an empty list.
            TestEngine engine = CreateEngine(null);

            Assert.Equal(ReturnStatusType.ThereWillBeAnError, engine.ActivatePDUsForThisEngine());
            Assert.Empty(engine.PDUList);
        }
    }
}
