/*
 * Gender values with Male = 1 and Female = 2, so no member is zero.
 */
namespace GameAnalyticsSDK
{
    public enum GAGender
    {
        Male = 1,
        Female
    }
}
