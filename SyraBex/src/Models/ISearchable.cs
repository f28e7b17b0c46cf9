/*
 * Contract for items that expose one string key used in searching.
 */
namespace SyraBex.Models
{
    public interface ISearchable
    {
        public string GetSearchableKey();
    }
}
