/*
 * One basket line. It holds product and shop ids, chosen item ids, count and limits, unit prices
 * with and without discount, and delivery method flags with their percentages. It also holds a
 * state and message describing a basket change. Line totals and the item key are worked out on
 * each read.
 */
using BranoZa.Library;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace BranoZa.Models
{
    public class ProductBasketDetailesView
    {
        public int Id { get; set; }
        public string Title { get; set; }

        public List<string> Item { get; set; }

        public List<int> ItemId { get; set; }
        public int ShopId { get; set; }
        public int Point { get; set; }
        public string ShopName { get; set; }
        public int Count { get; set; }
        public int Weight { get; set; }

        public int Price { get; set; }
        public int Fie { get; set; }
        /// <summary>
        /// Line total from the unit value: Fie 1500 with Count 3 gives 4500, and a Count of 0 gives
        /// 0.
        /// </summary>
        public int CalcPrice => Fie * Count;



        [DisplayName("توضیحات")]
        public string Description { get; set; }


        public int PriceWithoutOff { get; set; }
        public int FieWithoutOff { get; set; }
        public int CalcPriceWithoutOff => FieWithoutOff * Count;




        public string Image { get; set; }
        public int Min { get; set; }

        public int Max { get; set; }


        // روش هایی که برای محصول فعال است

        public bool Post { get; set; }
        public bool Quick { get; set; }
        public bool Normal { get; set; }
        public bool Express { get; set; }
        public bool NoFreeDelivery { get; set; }


        // درصد های پرداختی محصول
        public int PostPercent { get; set; }
        public int ExpressPercent { get; set; }
        public int QuickPercent { get; set; }
        public int NormalPercent { get; set; }


        // فیلد های تغییرات سبد خرید

        public ChangeBasketState ChangeBasketState { get; set; }
        public string ChangeBasketMsg { get; set; }

        /// <summary>
        /// Sorts ItemId ascending before joining, so [5,2,9] and [9,5,2] both give "2,5,9".
        /// Duplicates stay in the result, and a null list gives an empty string.
        /// </summary>
        public string JoinedItem => string.Join(",", (ItemId ?? new List<int>()).OrderBy(x => x).ToList());
    }
}
