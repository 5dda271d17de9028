namespace IXVEVO.CommonTypes.CSI
{
    /// <summary>
    /// Outcome of an installer step.
    /// </summary>
    public enum ReturnStatusType
    {
        NoError,
        ThereWillBeAnError,
        ErrorFatal
    }
}
