// Stand-in for the shop's order back end (orderservice.asmx): the reviews of delivered food orders.
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.OrderComments;
using BranoZa.Models.Paging;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    public partial class OrderService
    {
        /// <summary>
        /// The user's order reviews, newest first, each with its factor's id as Id.
        /// </summary>
        [OperationContract]
        public string GetMyOrderComments(string str) => Reply(() =>
        {
            var call = Arg<PagingCallerDto<AuthorizeCall>>(str);
            var user = State.SignIn(call?.ExtraData);
            var mine = State.HistoryComments.Where(c => user != null && c.UserId == user.id && c.Part == Part.Order).Reverse()
                .Select(c => (c, f: State.HistoryFactors.First(f => f.Id == c.FactorId && f.FactorType == FactorType.Order))).Select(x => new MyCommentOrderView
                {
                    Id = x.f.Id, Title = x.f.FactorIdName, Image = x.f.Images?.FirstOrDefault(), ShopName = x.f.Items.FirstOrDefault()?.Seller,
                    ProductPrice = x.f.FinalPrice, Message = x.c.Comment, Score = x.c.Score
                }).ToList();
            return ShopState.Paged(mine, call?.Page, call?.PageCount);
        });

        /// <summary>
        /// The review form of the user's delivered food order: read-only with its values once written.
        /// </summary>
        [OperationContract]
        public string GetOrderCommentWithFactor(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str2));
            var factor = ReviewableFactor(user, int.TryParse(Text(str), out var id) ? id : 0);
            if (factor == null) return new LoginResult { ErrorList = "سفارش یافت نشد" };
            var review = State.HistoryComments.FirstOrDefault(c => c.Part == Part.Order && c.FactorId == factor.Id);
            var view = new OrderCommentFactorView
            {
                ShopName = factor.Items.FirstOrDefault()?.Seller, ShopId = factor.Items.FirstOrDefault()?.ShopId ?? 0, Image = factor.Images?.FirstOrDefault(),
                IsReadOnly = review != null, Title = review?.Title, Comment = review?.Comment,
                ProductRates = factor.Items.Select(l => new OrderCommentFactorDetailView { Id = l.Id, Name = l.Title, Image = l.Image }).ToList()
            };
            if (review != null)
            {
                view.ShopScore = (int)review.Score;
                view.ProductRates.ForEach(r => r.Score = review.ProductRates?.FirstOrDefault(p => p.Item1 == r.Id)?.Item2 ?? r.Score);
            }
            return new LoginResult { Result = true, ErrorList = JsonConvert.SerializeObject(view) };
        });

        [OperationContract]
        public string SetOrderComment(string str) => Reply(() =>
        {
            var trans = Arg<OrderCommentTrans>(str);
            var user = State.SignIn(trans?.AuthorizeCall);
            var factor = ReviewableFactor(user, trans?.FactorOrderId ?? 0);
            if (factor == null) return new LoginResult { ErrorList = "سفارش یافت نشد" };
            if (State.HistoryComments.Any(c => c.Part == Part.Order && c.FactorId == factor.Id))
                return new LoginResult { ErrorList = "نظر این سفارش قبلا ثبت شده است" };
            if (trans.Score < 1 || trans.Score > 5 || trans.ProductRates?.Any(r => r.Item2 < 1 || r.Item2 > 5) == true)
                return new LoginResult { ErrorList = "امتیاز باید بین ۱ تا ۵ باشد" };
            if (string.IsNullOrWhiteSpace(trans.Comment)) return new LoginResult { ErrorList = "متن نظر الزامی می باشد" };
            State.HistoryComments.Add(new HistoryComment
            {
                Id = State.HistoryComments.Count + 1, UserId = user.id, Part = Part.Order, FactorId = factor.Id,
                Score = trans.Score, Title = trans.Title, Comment = trans.Comment.Trim(), ProductRates = trans.ProductRates
            });
            return new LoginResult { Result = true, ErrorList = "نظر شما ثبت شد" };
        });

        private HistoryFactor ReviewableFactor(User user, int id) => user == null ? null : State.HistoryFactors.FirstOrDefault(f =>
            f.UserId == user.id && f.Id == id && f.FactorType == FactorType.Order && f.FactorStatus == FactorStatus.Delivered);
    }
}
