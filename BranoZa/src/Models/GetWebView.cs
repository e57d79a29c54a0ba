/*
 * Holds a title string and a content string for one page.
 */
namespace BranoZa.Models
{
    public class GetWebView
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
