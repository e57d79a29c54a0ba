/*
 * One message in an AskMe thread, tied to its question through AskMeId. UserId is nullable, so a
 * message may have no user.
 */
using BranoZa.Library;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class AskMeDetail : BaseTables
    {
        [DisplayName("کاربر")]
        public int? UserId { get; set; }
        [DisplayName("کاربر")]
        public User User { get; set; }
        [DisplayName("مشاور")]
        public int AskMeId { get; set; }
        [DisplayName("مشاور")]
        public AskMe AskMe { get; set; }
        [DisplayName("پیام شما")]
        public string Comment { get; set; }

    }
}
