namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Category a log line is filed under.
    /// </summary>
    public enum LogCat
    {
        PDU
    }
}
