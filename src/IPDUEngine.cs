/*
 * Defines what an install engine exposes: its name, type ID and date code, the PDU list it
 * gathers, printer naming, per-phase step counts, and the toolbar flag.
 */
namespace IXVEVO.PDUObjects.CSI
{
    using System;
    using System.Collections.Generic;

    using IXVEVO.CommonTypes.CSI;

    /// <summary>
    /// PDU Engine Interface
    /// </summary>
    public interface IPDUEngine
    {
        bool IsPDUListInitialized { get; }

        string PDUEngineName { get; set; }

        Guid PDUTypeID { get; set; }

        string DateCode { get; set; }

        List<PDU> PDUList { get; }

        string PrintDriverModelName { get; }

        string PrinterFriendlyName { get; }
        
        int NumStepsPrepareToInstall { get; }

        int NumStepsInstall { get; }

        int NumStepsCleanup { get; }

        int NumStepsUninstall { get; }

        /// <summary>
        /// In PDUEngine this rebuilds PDUList from the provider and sets IsPDUListInitialized only
        /// on success.
        /// </summary>
        ReturnStatusType ActivatePDUsForThisEngine();

        bool IncludeToolbar { get; set; }
    }
}
