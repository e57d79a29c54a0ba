/*
 * Paging request: Page and PageCount integers plus an ExtraData value of type T.
 */
namespace BranoZa.Models.Paging
{
    public class PagingCallerDto<T>
    {
        public int Page { get; set; }
        public int PageCount { get; set; }
        public T ExtraData { get; set; }
    }
}
