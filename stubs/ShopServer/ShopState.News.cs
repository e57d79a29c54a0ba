// Stand-in for the shop's back end: news with their categories, advice categories and the
// questions users asked advisers.
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.CafeNews;

namespace BranoZa.ShopServer
{
    public partial class ShopState
    {
        public List<ProductCat> NewsCats { get; set; } = new List<ProductCat>();
        public List<CafeNews> News { get; set; } = new List<CafeNews>();
        public List<ProductCat> AdviceCats { get; set; } = new List<ProductCat>();
        public List<AskMe> Questions { get; set; } = new List<AskMe>();

        /// <summary>
        /// The news category and the ids of all categories under it.
        /// </summary>
        public List<int> NewsCatTree(int catId) =>
            NewsCats.Where(c => c.ParentId == catId).SelectMany(c => NewsCatTree(c.id)).Prepend(catId).ToList();

        /// <summary>
        /// The news as the app reads it, with the writer's name only.
        /// </summary>
        public CafeNews NewsView(CafeNews news)
        {
            var writer = Users.FirstOrDefault(u => u.id == news.UserId);
            var copy = CloneHelper.Clone(news);
            copy.User = writer == null ? null : new User { id = writer.id, FName = writer.FName, LName = writer.LName };
            return copy;
        }
    }
}
