namespace IXVEVO.CommonTypes.CSI
{
    /// <summary>
    /// Kind of feature a PDU provides; no value is read in this library.
    /// </summary>
    public enum FeatureType
    {
    }
}
