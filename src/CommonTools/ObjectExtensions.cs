namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Extension methods for any object.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// True when the object is null.
        /// </summary>
        public static bool IsNull(this object value)
        {
            return value == null;
        }
    }
}
