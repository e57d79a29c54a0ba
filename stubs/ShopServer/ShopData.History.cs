// Stand-in for the shop's back end (ShopData.asmx): the user's factors by status, a factor's lines,
// re-paying an unpaid factor (the bank gateway is a stand-in: the factor stays unpaid) and the
// product comments on delivered lines.
using System.ServiceModel;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.ProductComments;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    public partial class ShopData
    {
        /// <summary>
        /// A page of the user's factors in the asked status, newest first.
        /// </summary>
        [OperationContract]
        public string GetFactorsNew(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            var call = Arg<FactorJoinCall>(str2);
            if (user == null || call == null) return new ResultValue { Messages = SignInFirst };
            var mine = State.HistoryFactors.Where(f => f.UserId == user.id && f.FactorStatus == call.FactorStatus)
                .OrderByDescending(f => f.Date).Select(f => CloneHelper.Clone<FactorJoinView>(f)).ToList();
            return new ResultValue { Status = true, ReturnData = ShopState.Paged(mine, call.Page, call.Count) };
        });

        /// <summary>
        /// The lines of the user's factor (id in Cat) of the given FactorType.
        /// </summary>
        [OperationContract]
        public string GetFactorDetail(string str, string str2, int str3) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            var id = Arg<ServicesCall>(str2)?.Cat;
            var factor = State.HistoryFactors.FirstOrDefault(f => user != null && f.UserId == user.id && f.Id == id && (int)f.FactorType == str3);
            if (factor == null) return new LoginResult { ErrorList = "فاکتور یافت نشد" };
            return new LoginResult { Result = true, ErrorList = JsonConvert.SerializeObject(factor.Items.Select(CloneHelper.Clone<FactorJoinDetailView>)) };
        });

        /// <summary>
        /// The bank address for paying the user's unpaid factor; the payment stays unpaid here.
        /// </summary>
        [OperationContract]
        public string RePay(string str, string str2) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new LoginResult { ErrorList = SignInFirst };
            var pay = Arg<RePayVal>(str2);
            var factor = State.HistoryFactors.FirstOrDefault(f => f.UserId == user.id && f.Id == pay?.Id && f.FactorType == pay.Part);
            if (factor == null) return new LoginResult { ErrorList = "فاکتور یافت نشد" };
            if (!factor.IsUnPayed || factor.Cancel) return new LoginResult { ErrorList = "این فاکتور قابل پرداخت نیست" };
            return new LoginResult { Result = true, ErrorList = $"{State.Setting.URL}/bank/pay?part={factor.FactorType}&id={factor.Id}&amount={factor.FinalPrice}" };
        });

        [OperationContract]
        public string GetAwaitingProductComments(string str) => Reply(() =>
        {
            var user = State.SignIn(Arg<AuthorizeCall>(str));
            if (user == null) return new ResultValue { Messages = SignInFirst };
            return new ResultValue
            {
                Status = true,
                ReturnData = State.Awaiting(user).Select(a => a.Line == null
                    ? new AwaitingCommentView { Part = Part.Order, FactorItemId = a.Factor.Id, Title = a.Factor.FactorIdName, Image = a.Factor.Images?.FirstOrDefault(), ShopName = a.Factor.Items.FirstOrDefault()?.Seller, ProductPrice = a.Factor.FinalPrice }
                    : new AwaitingCommentView { Part = Part.Product, FactorItemId = a.Line.FactorItemId, Title = a.Line.Title, Image = a.Line.Image, ShopName = a.Line.Seller, ProductPrice = a.Line.Price }).ToList()
            };
        });

        /// <summary>
        /// The user's product comments, newest first, each with its line's FactorItemId as Id.
        /// </summary>
        [OperationContract]
        public string GetMyProductComments(string str) => Reply(() =>
        {
            var call = Arg<PagingCallerDto<AuthorizeCall>>(str);
            var user = State.SignIn(call?.ExtraData);
            var lines = State.HistoryFactors.SelectMany(f => f.Items).ToList();
            var mine = State.HistoryComments.Where(c => user != null && c.UserId == user.id && c.Part == Part.Product).Reverse()
                .Select(c => (c, l: lines.First(l => l.FactorItemId == c.FactorItemId))).Select(x => new MyCommentProductView
                {
                    Id = x.c.FactorItemId, Title = x.l.Title, Image = x.l.Image, ShopName = x.l.Seller, ProductPrice = x.l.Price,
                    Message = x.c.Comment, Score = x.c.Score, PromoterState = x.c.PromoterState
                }).ToList();
            return ShopState.Paged(mine, call?.Page, call?.PageCount);
        });

        /// <summary>
        /// Saves the user's comment on a delivered line not yet commented, or writes the user's
        /// comment on the line again; a new one earns the comment points once approved (not usable
        /// until then).
        /// </summary>
        [OperationContract]
        public string SetProductCommentNew(string str) => Reply(() =>
        {
            var trans = Arg<ProductCommentTransNew>(str);
            var user = State.SignIn(trans?.AuthorizeCall);
            if (user == null) return new ResultValue { Messages = SignInFirst };
            var written = State.HistoryComments.FirstOrDefault(c => c.UserId == user.id && c.Part == Part.Product && c.FactorItemId == trans.FactorItemId);
            if (written == null && !State.Awaiting(user).Any(a => a.Line?.FactorItemId == trans.FactorItemId))
                return new ResultValue { Messages = "این کالا در انتظار نظر شما نیست" };
            if (trans.Score < 1 || trans.Score > 5) return new ResultValue { Messages = "امتیاز باید بین ۱ تا ۵ باشد" };
            if (string.IsNullOrWhiteSpace(trans.Comment)) return new ResultValue { Messages = "متن نظر الزامی می باشد" };
            State.HistoryComments.Remove(written);
            State.HistoryComments.Add(new HistoryComment
            {
                Id = written?.Id ?? State.HistoryComments.Count + 1, UserId = user.id, Part = Part.Product, FactorItemId = trans.FactorItemId,
                Score = trans.Score, PromoterState = trans.PromoterState, Title = trans.Title, Comment = trans.Comment.Trim(),
                PositiveItems = trans.PositiveItems, NegativeItems = trans.NegativeItems
            });
            if (written == null) State.Points.Add(new PointEntry { UserId = user.id, Title = "نظر", Score = State.Setting.PointPerComment });
            return new ResultValue { Status = true, Messages = "نظر شما ثبت شد و پس از تایید نمایش داده می شود" };
        });
    }
}
