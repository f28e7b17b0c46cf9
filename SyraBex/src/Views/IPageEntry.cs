/*
 * Exposes the IBaseContentPage associated with this object.
 */
namespace SyraBex.Views
{
    public interface IPageEntry
    {
        IBaseContentPage Page { get; }
    }
}
