/*
 * Error severity levels, numbered from Debug = 1 up to Critical = 5.
 */
namespace GameAnalyticsSDK
{
    public enum GAErrorSeverity
    {
        Debug = 1,
        Info,
        Warning,
        Error,
        Critical
    }
}
