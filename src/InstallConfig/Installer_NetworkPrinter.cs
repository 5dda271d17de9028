namespace IXVEVO.InstallConfig.CSI
{
    /// <summary>
    /// Network printer an engine installs.
    /// </summary>
    public class Installer_NetworkPrinter
    {
    }
}
