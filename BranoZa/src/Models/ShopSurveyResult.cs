/*
 * Links one user to one question and, through a nullable answer id, to an answer that may be
 * absent.
 */
namespace BranoZa.Models
{
    public class ShopSurveyResult : BaseTables
    {
        public int UserId { get; set; }
        public User User { get; set; }
        public int ShopSurveyQuestionId { get; set; }
        public ShopSurveyQuestion ShopSurveyQuestion { get; set; }
        public int? ShopSurveyAnswerId { get; set; }
        public ShopSurveyAnswer ShopSurveyAnswer { get; set; }
    }
}
