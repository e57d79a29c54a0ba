/*
 * Holds integer Offer, User and Money values, plus a Date kept as text and a user comment.
 */
namespace BranoZa.Models
{
    public class AddBuy
    {
        public int Offer { get; set; }
        public int User { get; set; }
        public int Money { get; set; }
        public string Date { get; set; }
        public string CommentUser { get; set; }
    }
}
