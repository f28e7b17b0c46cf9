/*
 * Two-valued direction marker, To or From, for navigation.
 */
namespace SyraBex.Helpers
{
    public enum NavigationType
    {
        To,
        From
    }
}
