/*
 * Lets shared code read the platform's app version revision number.
 */
namespace SyraBex.Services
{
    public interface IPlatformAbstractions
    {
        int GetVersionRevision();
    }
}
