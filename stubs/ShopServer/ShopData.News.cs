// Stand-in for the shop's back end: news categories and rows, a news item, the advice categories
// and the questions users asked advisers. GetCat and GetCatWithCustomImage (in ShopData.Catalog.cs)
// and SearchPart answer the news and advice kinds here (CatCall.IsCafeNews / IsAdviser, Part.CafeNews).
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.CafeNews;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        /// <summary>
        /// The news categories right under CatId (the top ones when null).
        /// </summary>
        private object NewsCats(CatCall call) => State.NewsCats.Where(c => c.ParentId == call.CatId).ToList();

        /// <summary>
        /// The advice categories right under CatId, in ReturnData.
        /// </summary>
        private object AdviceCats(CatCall call) => new ResultValue { Status = true, ReturnData = State.AdviceCats.Where(c => c.ParentId == call.CatId).ToList() };

        /// <summary>
        /// A page of the news of category Id and those under it (all news when null), pinned and
        /// newest first; a Title narrows them.
        /// </summary>
        [OperationContract]
        public string SearchPart(string str) => Reply(() =>
        {
            var search = Arg<Search>(str);
            if (search.Part == Part.Order) return OrderShopsPart(search);
            if (search.Part == Part.Shop) return ShopsPart(search);
            if (search.Part != Part.CafeNews) return null;
            var cats = search.Id == null ? null : State.NewsCatTree(search.Id.Value);
            var rows = State.News.Where(n => (cats == null || cats.Contains(n.ProductCatId))
                    && (string.IsNullOrWhiteSpace(search.Title) || ShopState.Has(n.Title, search.Title)))
                .OrderByDescending(n => n.Pin).ThenByDescending(n => n.AddTime).Select(State.NewsView).ToList();
            return ShopState.Paged(rows, search.Page, search.Count).Data;
        });

        /// <summary>
        /// The news item ServicesCall.Cat with its writer; each read counts a view.
        /// </summary>
        [OperationContract]
        public string GetNewsWithId(string str) => Reply(() =>
        {
            var news = State.News.FirstOrDefault(n => n.id == Arg<ServicesCall>(str)?.Cat);
            if (news == null) return null;
            news.SeeCount++;
            return State.NewsView(news);
        });

        [OperationContract]
        public string GetMyQuestions(string str, string str2) => Reply(() => Questions(str, str2, false));

        /// <summary>
        /// The questions asked of the signed-in adviser; refused for other users.
        /// </summary>
        [OperationContract]
        public string GetAdviserQuestions(string str, string str2) => Reply(() => Questions(str, str2, true));

        private static readonly string[] StatusNames = { "در انتظار پاسخ", "پاسخ داده شده", "بسته شده" };
        private static readonly string[] StatusColors = { "#FF8C00", "#2E8B57", "#808080" };

        /// <summary>
        /// A page of the user's questions (or, for an adviser, those asked of them), newest first,
        /// as JSON in ErrorList.
        /// </summary>
        private object Questions(string str, string str2, bool asAdviser)
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return LoginResult(false, SignInFirst);
            if (asAdviser && !user.IsAdviser) return LoginResult(false, "این بخش مخصوص مشاوران می باشد");
            var call = Arg<ServicesCall>(str2);
            string Name(int? id) => State.Users.FirstOrDefault(u => u.id == id) is { } u ? u.FName + " " + u.LName : "";
            var rows = State.Questions.Where(q => asAdviser ? q.AdviserId == user.id : q.UserId == user.id).OrderByDescending(q => q.insertDateTime)
                .Select(q => new AdviserMasterView
                {
                    Id = q.id, Title = q.Title, Comment = q.Comment, Date = q.insertDateTime, Adviser = Name(q.AdviserId), User = Name(q.UserId),
                    Priority = q.Priority.ToString(), Status = q.Status, StatusName = StatusNames[(int)q.Status], StatusColor = StatusColors[(int)q.Status]
                }).ToList();
            return LoginResult(true, JsonConvert.SerializeObject(ShopState.Paged(rows, call?.Page, call?.Count).Data));
        }
    }
}
