/*
 * Has one news sort option, Newest, which is 0 and the default.
 */
namespace BranoZa.Models.NewsSearch
{
    public enum AdvancedSearchCafeNewsSort
    {
        Newest

    }
}
