/*
 * View data for a comment already written on a product: product and shop details, score, price,
 * color, and a promoter state. A text, an icon glyph and a color are derived from that state on
 * each read. Props are flattened to "key:value" lines the same way as in AwaitingCommentView.
 */
using BranoZa.Library;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BranoZa.Models.ProductComments
{
    public class MyCommentProductView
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
        public ProductCommentPromoterState PromoterState { get; set; }
        public string PromoterText => AppUtility.GetEnumDescription(PromoterState);
        public string PromoterIconText
        {
            get
            {
                // Recommend and DoNotRecommend map to private-use code points, NotSure maps to a
                // plain "?", and any other value maps to a fallback code point. The glyph shown
                // depends on the font that renders it.
                switch (PromoterState)
                {
                    case ProductCommentPromoterState.Recommend: return "\uF087";
                    case ProductCommentPromoterState.NotSure: return "?";
                    case ProductCommentPromoterState.DoNotRecommend: return "\uF088";
                    default: return "\uF192";
                }
            }
        }

        public Color PromoterColor
        {
            get
            {
                // Returns System.Drawing.Color values: Green, Gray and Red for the three states,
                // and Black for anything else, matching the icon cases above.
                switch (PromoterState)
                {
                    case ProductCommentPromoterState.Recommend: return Color.Green;
                    case ProductCommentPromoterState.NotSure: return Color.Gray;
                    case ProductCommentPromoterState.DoNotRecommend: return Color.Red;
                    default: return Color.Black;
                }
            }
        }

        public Dictionary<string, string> Props { get; set; }

        /// <summary>
        /// A null Props gives an empty list rather than null.
        /// </summary>
        public List<string> PropList
        {
            get
            {
                if (Props != null)
                {
                    return Props.Select(x => x.Key + ":" + x.Value)?.ToList();
                }
                else
                    return new List<string>();
            }
        }
    }
}
