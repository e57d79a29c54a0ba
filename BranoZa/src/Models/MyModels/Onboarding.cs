/*
 * Holds the title, body text and image URL string for one onboarding item.
 */
namespace BranoZa.Models.MyModels
{
    public class Onboarding
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string ImageUrl { get; set; }
    }
}
