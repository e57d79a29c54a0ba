/*
 * A survey question for one shop, with an optional Start and End time, an optional Selected
 * integer, its answers and its recorded results.
 */
using System;
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class ShopSurveyQuestion : BaseTables
    {
        public string Title { get; set; }
        public int ShopId { get; set; }
        public Shop Shop { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }

        public int? Selected { get; set; }

        public ICollection<ShopSurveyAnswer> ShopSurveyAnswers { get; set; }

        public ICollection<ShopSurveyResult> ShopSurveyResults { get; set; }
    }
}
