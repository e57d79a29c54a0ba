/*
 * View data for a purchased item still awaiting a comment: image, title, shop, item id, a Part
 * value, color and price, plus properties shown as text.
 */
using BranoZa.Library;
using System.Collections.Generic;
using System.Linq;

namespace BranoZa.Models.ProductComments
{
    public class AwaitingCommentView
    {
        public string Image { get; set; }
        public string Title { get; set; }
        public Dictionary<string, string> Props { get; set; }

        /// <summary>
        /// Built anew on each read. Every Props entry becomes "key:value", so {"Size":"L"} gives
        /// "Size:L". A null Props yields an empty list, and the order follows the dictionary's
        /// enumeration.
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

        public string ShopName { get; set; }
        public int FactorItemId { get; set; }
        public Part Part { get; set; }
        public string ColorCode { get; set; }
        public string ColorName { get; set; }
        public int ProductPrice { get; set; }
    }
}
