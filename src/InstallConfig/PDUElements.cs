namespace IXVEVO.InstallConfig.CSI
{
    /// <summary>
    /// Base of the elements a configured PDU carries.
    /// </summary>
    public class PDUElements
    {
    }
}
