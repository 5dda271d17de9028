namespace IXVEVO.CommonTools.CSI
{
    using System;

    /// <summary>
    /// Logger handed in by the library's caller.
    /// </summary>
    public interface ILogger
    {
        void LogInfo(string message, LogCat category);

        void LogWarning(string message, LogCat category);

        void LogError(string message, LogCat category);

        void LogError(Exception exception, LogCat category);
    }
}
