/*
 * View data for rating an order: shop details with a score and a comment, plus a list of products
 * that each have their own score.
 */
using BranoZa.Library;
using System.Collections.Generic;

namespace BranoZa.Models.OrderComments
{
    public class OrderCommentFactorView
    {
        public string Image { get; set; }
        public string ShopName { get; set; }
        public int ShopId { get; set; }
        public bool IsReadOnly { get; set; }
        /// <summary>
        /// Starts at 5, so a score that is never set reads 5 rather than 0. The same holds for each
        /// product Score.
        /// </summary>
        public int ShopScore { get; set; } = 5;
        public string Comment { get; set; }
        public string Title { get; set; }
        public List<OrderCommentFactorDetailView> ProductRates { get; set; }
    }

    public class OrderCommentFactorDetailView
    {
        public string Image { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }

        public int Score { get; set; } = 5;
    }

   
}
