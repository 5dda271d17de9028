namespace IXVEVO.CommonTypes.CSI
{
    /// <summary>
    /// How a printer is connected; no value is read in this library.
    /// </summary>
    public enum DeviceConnectionType
    {
    }
}
