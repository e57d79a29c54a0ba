// Stand-in for the shop's back end: the terms each user searched, with the rules the hints and
// result pages share; the parts search the catalogue, the food shops with their menus, the
// business directory and the news.
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// A term a user searched in a part (Product, Order, Shop or CafeNews).
    /// </summary>
    public class SearchTerm
    {
        public int UserId { get; set; }
        public Part Part { get; set; }
        public string Text { get; set; }
    }

    public partial class ShopState
    {
        public List<SearchTerm> SearchTerms { get; set; } = new List<SearchTerm>();

        /// <summary>
        /// Whether the text is typed and found in the value; a blank text matches nothing.
        /// </summary>
        public static bool Has(string value, string text) => !string.IsNullOrWhiteSpace(text) && value?.Contains(text.Trim()) == true;

        /// <summary>
        /// The user's last five distinct terms in the part, newest first.
        /// </summary>
        public List<string> Recent(User user, Part part) => user == null ? new List<string>() :
            SearchTerms.Where(t => t.UserId == user.id && t.Part == part).Select(t => t.Text).Reverse().Distinct().Take(5).ToList();

        /// <summary>
        /// The five terms all users searched most in the part.
        /// </summary>
        public List<string> Most(Part part) => SearchTerms.Where(t => t.Part == part).GroupBy(t => t.Text)
            .OrderByDescending(g => g.Count()).Select(g => g.Key).Take(5).ToList();

        public void Searched(User user, Part part, string text)
        {
            if (user != null && !string.IsNullOrWhiteSpace(text))
                SearchTerms.Add(new SearchTerm { UserId = user.id, Part = part, Text = text.Trim() });
        }

        public void ForgetSearches(User user, Part part) => SearchTerms.RemoveAll(t => t.UserId == user.id && t.Part == part);

        public List<FoodShop> SearchFoodShops(int cityId) => FoodShops.Where(s => s.OrderPanel && s.CityId == cityId).ToList();
    }
}
