/*
 * Builds the PDUs for one engine from the installer configuration: each non-null item whose
 * PDUTypeID equals the engine's is resolved from the DI container by its ClassName as an
 * InstallablePDU, set up from the item and appended. The result is NoError when at least one item
 * matched, ThereWillBeAnError when none did, and ErrorFatal on the first exception.
 */
namespace IXVEVO.PDUObjects.CSI
{
    using System;
    using System.Collections.Generic;

    using IXVEVO.CommonTools.CSI;
    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    public class PDUProvider : IPDUProvider
    {
        private ILogger m_logger;
        private IDIContainer m_diContainer;
        private IInstallerConfig m_installerConfig;

        public PDUProvider(ILogger logger, IDIContainer container, IInstallerConfig installerConfig)
        {
            m_logger = logger;
            m_diContainer = container;
            m_installerConfig = installerConfig;
        }

        public ReturnStatusType ResolveAll(PDUEngine pduEngine, ref List<PDU> pduList)
        {
            ReturnStatusType rst = ReturnStatusType.ThereWillBeAnError;

            // The caller's list is replaced before any check, so a null configuration still yields
            // an empty list.
            pduList = new List<PDU>();

            if (m_installerConfig != null)
            {
                if (m_installerConfig.PDUItems != null)
                {
                    foreach (PDUItem pduItem in m_installerConfig.PDUItems)
                    {
                        if (pduItem != null)
                        {
                            try
                            {
                                if (pduItem.PDUTypeID.Equals(pduEngine.PDUTypeID))
                                {
                                    InstallablePDU pdu = m_diContainer.Resolve<InstallablePDU>(pduItem.ClassName);

                                    pdu.Setup(pduEngine, pduItem);
                                    pduList.Add(pdu);
                                    // Set on each match; non-matching items leave it unchanged.
                                    rst = ReturnStatusType.NoError;
                                }
                            }
                            catch (Exception e)
                            {
                                m_logger.LogError("Error on Loading PDU assembly: " + pduItem.PDUTypeID, LogCat.PDU);
                                m_logger.LogError("   Make sure the assembly " + pduItem.AssemblyName + " is in the bin directory.", LogCat.PDU);
                                m_logger.LogError("   Exception caught while initializing of the PDU: " + pduItem.ClassName, LogCat.PDU);
                                m_logger.LogError(e, LogCat.PDU);
                                // Stops at the first failing item: later items are not examined,
                                // and PDUs added before the failure stay in the list.
                                return ReturnStatusType.ErrorFatal;
                            }
                        }
                    }
                }
                else
                {
                    // A configuration present without a PDUItems list throws, while a null
                    // configuration only returns ThereWillBeAnError.
                    throw new ApplicationException("null pduItem.");
                }
            }

            return rst;
        }
    }
}
