/*
 * Search result that pairs an id and title with the application part it belongs to.
 */
using BranoZa.Library;

namespace BranoZa.Models.Common
{
    public class SearchAppPart
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public ApplicationPart ApplicationPart { get; set; }
    }
}
