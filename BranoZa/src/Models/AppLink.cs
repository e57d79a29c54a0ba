/*
 * Pairs a LinkPart value with an accompanying JSON string payload.
 */
namespace BranoZa.Models
{
    public class AppLink
    {
        public LinkPart Part { get; set; }
        public string JsonData { get; set; }
    }
}
