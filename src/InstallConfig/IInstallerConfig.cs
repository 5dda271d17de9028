namespace IXVEVO.InstallConfig.CSI
{
    using System.Collections.Generic;

    /// <summary>
    /// Installer configuration handed in by the library's caller.
    /// </summary>
    public interface IInstallerConfig
    {
        /// <summary>
        /// Every configured PDU, of all engines' types.
        /// </summary>
        List<PDUItem> PDUItems { get; }
    }
}
