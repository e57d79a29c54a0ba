/*
 * Payload for a new product comment: raw image and video bytes, the purchased item id, a title,
 * lists of positive and negative points, a promoter state, text, a float score, an anonymity flag
 * and an AuthorizeCall value.
 */
using BranoZa.Library;
using System.Collections.Generic;

namespace BranoZa.Models.ProductComments
{
    public class ProductCommentTransNew
    {
        public List<byte[]> Image { get; set; }
        public List<byte[]> Video { get; set; }
        public int FactorItemId { get; set; }
        public string Title { get; set; }
        public List<string> PositiveItems { get; set; }
        public List<string> NegativeItems { get; set; }
        public ProductCommentPromoterState PromoterState { get; set; }
        public string Comment { get; set; }
        public float Score { get; set; }
        public bool Anonymous { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }
}
