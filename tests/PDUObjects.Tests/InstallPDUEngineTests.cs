/*
 * Exercises the protected helpers that installing engines inherit, reaching them through
 * TestEngine's public Call wrappers. Each test gets a new engine over an empty TestConfig and its
 * own TestLogger, whose lines are checked where a helper logs. The cases cover the reconnect and
 * hardware-first skip rules, when cleanup is filled from uninstall, and how long test commands
 * take.
 */
namespace IXVEVO.PDUObjects.CSI.Tests
{
    using System.Collections.Generic;
    using System.Diagnostics;

    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;
    using Xunit;

    /// <summary>
    /// The rules InstallPDUEngine shares with installing engines.
    /// </summary>
    public class InstallPDUEngineTests
    {
        private readonly TestLogger m_logger = new TestLogger();
        private readonly TestEngine m_engine;

        public InstallPDUEngineTests()
        {
            TestConfig config = new TestConfig();
            m_engine = new TestEngine(m_logger, config, new PDUProvider(m_logger, new TestContainer(), config));
        }

        [Fact]
        public void ActionsAreSkippedByTheActiveMode()
        {
            // Each action is flagged to skip in one mode only.
            PDUEngineActionItem skipOnReconnect = new PDUEngineActionItem { SkipOnReconnect = true };
            PDUEngineActionItem skipOnHWFirst = new PDUEngineActionItem { SkipOnHWFirst = true };

            // With both modes on, the hardware-first flag does not skip, so reconnect mode takes
            // precedence.
            m_engine.IsReConnect = true;
            m_engine.IsHWFirst = true;
            Assert.False(m_engine.CallShouldActionBeProcessed(skipOnReconnect));
            Assert.True(m_engine.CallShouldActionBeProcessed(skipOnHWFirst));

            // With only hardware-first on, its flag skips and the reconnect flag no longer does.
            m_engine.IsReConnect = false;
            Assert.True(m_engine.CallShouldActionBeProcessed(skipOnReconnect));
            Assert.False(m_engine.CallShouldActionBeProcessed(skipOnHWFirst));

            // With neither mode on, no action is skipped.
            m_engine.IsHWFirst = false;
            Assert.True(m_engine.CallShouldActionBeProcessed(skipOnReconnect));
            Assert.True(m_engine.CallShouldActionBeProcessed(skipOnHWFirst));
        }

        [Fact]
        public void CleanupIsFilledFromUninstallOnlyWhenItHasNoActions()
        {
            PDUEngineActionItem uninstall = new PDUEngineActionItem { ActionType = "Delete" };
            List<PDUEngineActionItem> existing = new List<PDUEngineActionItem> { new PDUEngineActionItem() };
            InstallablePDU empty = new InstallablePDU { UninstallActions = new List<PDUEngineActionItem> { uninstall } };
            // Shares the uninstall list with the first PDU but already holds a one-item cleanup
            // list.
            InstallablePDU filled = new InstallablePDU { UninstallActions = empty.UninstallActions, CleanupActions = existing };

            m_engine.CallAddUninstallActionsForCleanup(empty);
            m_engine.CallAddUninstallActionsForCleanup(filled);

            // Cleanup becomes a new list holding the same uninstall action object.
            Assert.NotSame(empty.UninstallActions, empty.CleanupActions);
            Assert.Same(uninstall, Assert.Single(empty.CleanupActions));
            // An existing cleanup list is kept as the very same object.
            Assert.Same(existing, filled.CleanupActions);
        }

        [Fact]
        public void PauseCommandWaitsInAnyCase()
        {
            Stopwatch watch = Stopwatch.StartNew();

            // The lower-case command pauses; the 490 ms bound leaves some slack for timer
            // granularity.
            Assert.Equal(ReturnStatusType.NoError, m_engine.CallHandleTestAction("pause500"));
            Assert.True(watch.Elapsed.TotalMilliseconds >= 490);
        }

        [Fact]
        public void UnknownTestCommandSucceedsAtOnceAndIsLogged()
        {
            Stopwatch watch = Stopwatch.StartNew();

            Assert.Equal(ReturnStatusType.NoError, m_engine.CallHandleTestAction("reboot"));
            // An unrecognized command returns NoError within 400 ms and is logged at info level
            // together with the command text.
            Assert.True(watch.Elapsed.TotalMilliseconds < 400);
            Assert.Contains("INFO Unrecognized Test Command received: reboot", m_logger.Lines);
        }
    }
}
