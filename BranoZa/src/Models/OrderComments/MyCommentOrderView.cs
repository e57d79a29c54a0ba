/*
 * Carries one written order review as plain properties with no logic, joining the review text and
 * score with the product's image, colour, price and shop.
 */
using BranoZa.Library;
using System.Collections.Generic;

namespace BranoZa.Models.OrderComments
{
    /// <summary>
    /// An order review the user wrote.
    /// </summary>
    public class MyCommentOrderView
    {
        public int Id { get; set; }
        public string Image { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string ShopName { get; set; }
        public float Score { get; set; }
        public string ColorCode { get; set; }
        public string ColorName { get; set; }
        public int ProductPrice { get; set; }
        public OrderCommentPromoterState PromoterState { get; set; }
        /// <summary>
        /// Unlike the product review views, this class has no PropList helper, so callers must
        /// null-check and format Props themselves.
        /// </summary>
        public Dictionary<string, string> Props { get; set; }
    }
}
