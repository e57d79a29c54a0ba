// Stand-in for the shop's back end: the users' factors (product and food-order invoices) with their
// lines, seeded and from the buys placed, and the comments and reviews written on them.
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.ProductComments;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// A user's factor as the history lists show it, with its status list and its lines.
    /// </summary>
    public class HistoryFactor : FactorJoinView
    {
        public int UserId { get; set; }
        public FactorStatus FactorStatus { get; set; }
        public List<HistoryLine> Items { get; set; } = new List<HistoryLine>();
    }

    /// <summary>
    /// A factor line; FactorItemId names it for a product comment (Id is the product's).
    /// </summary>
    public class HistoryLine : FactorJoinDetailView
    {
        public int FactorItemId { get; set; }
    }

    /// <summary>
    /// A product comment (FactorItemId of a line) or a food order's review (FactorId, Part Order).
    /// </summary>
    public class HistoryComment
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public Part Part { get; set; }
        public int FactorId { get; set; }
        public int FactorItemId { get; set; }
        public float Score { get; set; }
        public ProductCommentPromoterState PromoterState { get; set; }
        public string Title { get; set; }
        public string Comment { get; set; }
        public List<string> PositiveItems { get; set; }
        public List<string> NegativeItems { get; set; }
        public List<Tuple<int, int>> ProductRates { get; set; }
    }

    public partial class ShopState
    {
        public List<HistoryFactor> HistoryFactors { get; set; } = new List<HistoryFactor>();
        public List<HistoryComment> HistoryComments { get; set; } = new List<HistoryComment>();

        /// <summary>
        /// Lists a placed buy in its buyer's history, unpaid: awaiting payment when it is paid
        /// online, else in process.
        /// </summary>
        public void Listed(HistoryFactor factor, bool online)
        {
            factor.PaymentState = PaymentState.UnPayed;
            HistoryFactors.Add(InStatus(factor, online ? FactorStatus.AwaitingPayment : FactorStatus.InProcess));
        }

        /// <summary>
        /// The bank's word that the listed factor is paid: it goes on to be processed.
        /// </summary>
        public void HistoryPaid(FactorType type, int id)
        {
            var factor = HistoryFactors.FirstOrDefault(f => f.FactorType == type && f.Id == id);
            if (factor == null) return;
            factor.PaymentState = PaymentState.Payed;
            InStatus(factor, FactorStatus.InProcess);
        }

        private static HistoryFactor InStatus(HistoryFactor factor, FactorStatus status)
        {
            factor.FactorStatus = status;
            (factor.Status, factor.StatusColor) = status == FactorStatus.AwaitingPayment ? ("در انتظار پرداخت", "#FF9800") : ("در حال پردازش", "#2196F3");
            return factor;
        }

        /// <summary>
        /// What the user may still comment on: each line of a delivered product factor and each
        /// delivered food order, until commented.
        /// </summary>
        public List<(HistoryFactor Factor, HistoryLine Line)> Awaiting(User user) => HistoryFactors
            .Where(f => f.UserId == user.id && f.FactorStatus == FactorStatus.Delivered)
            .SelectMany(f => f.FactorType == FactorType.Product
                ? f.Items.Where(l => !HistoryComments.Any(c => c.Part == Part.Product && c.FactorItemId == l.FactorItemId)).Select(l => (f, l))
                : HistoryComments.Any(c => c.Part == Part.Order && c.FactorId == f.Id) ? Enumerable.Empty<(HistoryFactor, HistoryLine)>() : new[] { (f, (HistoryLine)null) })
            .ToList();
    }
}
