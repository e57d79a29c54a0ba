/*
 * Payload for posting an order comment: title, anonymity flag, raw image bytes, an optional order
 * id, text, score and per-product ratings.
 */
using BranoZa.Library;
using System;
using System.Collections.Generic;

namespace BranoZa.Models.OrderComments
{
    public class OrderCommentTrans
    {
        public string Title { get; set; }
        
        public bool Anonymous { get; set; }
        
        public List<byte[]> Image { get; set; }

        public int? FactorOrderId { get; set; }

        public string Comment { get; set; }

        public int Score { get; set; }

        public AuthorizeCall AuthorizeCall { get; set; }

        /// <summary>
        /// Each entry pairs two integers as Item1 and Item2.
        /// </summary>
        public List<Tuple<int, int>> ProductRates { get; set; }
    }
}
