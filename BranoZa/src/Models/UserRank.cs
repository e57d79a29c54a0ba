/*
 * A named rank with an integer score, on top of BaseTables.
 */
namespace BranoZa.Models
{
    public class UserRank : BaseTables
    {
        public string Title { get; set; }
        public int Score { get; set; }
    }
}
