/*
 * One discounted product, with derived percentage and final price.
 */
using System;

namespace BranoZa.Models.Amazing
{
    public class AmazingProductNewDto
    {
        public int ProductId { get; set; }
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        /// <summary>
        /// Uses long arithmetic and whole-number division before rounding: Discount 2, Price 3
        /// gives 200 / 3 = 66; a zero Price reports 100.
        /// </summary>
        public float DiscountPercent => Price != 0 ? (float)Math.Round((double)((Discount * 100L) / Price)) : 100;
        public int Discount { get; set; }
        public int Price { get; set; }
        public TimeSpan RemainingTime { get; set; }
        /// <summary>
        /// Price 1000 minus Discount 333 gives 667.
        /// </summary>
        public int FinalPrice => Price - Discount;
    }
}
