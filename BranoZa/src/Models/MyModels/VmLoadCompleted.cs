/*
 * Reports paging progress as three integers: the last page loaded, the rows in it and the rows
 * loaded overall.
 */
namespace BranoZa.Models.MyModels
{
    public class VmLoadCompleted
    {
        public int LastLoadedPage { get; set; }
        public int LastLoadedRowCount { get; set; }
        public int TotalLoadedRowCount { get; set; }
    }
}
