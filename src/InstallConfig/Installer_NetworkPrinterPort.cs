namespace IXVEVO.InstallConfig.CSI
{
    /// <summary>
    /// Network printer port an engine installs to.
    /// </summary>
    public class Installer_NetworkPrinterPort
    {
    }
}
