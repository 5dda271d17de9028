namespace IXVEVO.CommonTools.CSI
{
    /// <summary>
    /// Dependency injection container handed in by the library's caller.
    /// </summary>
    public interface IDIContainer
    {
        /// <summary>
        /// Creates the class registered under the given name.
        /// </summary>
        T Resolve<T>(string name);
    }
}
