/*
 * One answer option: a title, the question it belongs to by id and object, and the results linked
 * to it.
 */
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class ShopSurveyAnswer : BaseTables
    {
        public string Title { get; set; }
        public int ShopSurveyQuestionId { get; set; }
        public ShopSurveyQuestion ShopSurveyQuestion { get; set; }
        public ICollection<ShopSurveyResult> ShopSurveyResults { get; set; }
    }
}
