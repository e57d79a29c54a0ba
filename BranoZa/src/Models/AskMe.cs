/*
 * Stores a question a user sends to an adviser, with id, timestamps and active flag inherited from
 * BaseTables. It links the asking user, an adviser, a product category and an adviser plan, and
 * holds priority, status and a sharing choice. The AskMeDetail entries form the follow-up thread.
 */
using BranoZa.Library;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class AskMe : BaseTables
    {
        [DisplayName("کاربر")]
        public int UserId { get; set; }
        [DisplayName("کاربر")]
        public User User { get; set; }
        /// <summary>
        /// Nullable, so a question can exist before any adviser is attached.
        /// </summary>
        [DisplayName("مشاور")]
        public int? AdviserId { get; set; }
        [DisplayName("مشاور")]
        public User Adviser { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("پیام شما")]
        public string Comment { get; set; }
        [DisplayName("اولویت")]
        public Priority Priority { get; set; }
        [DisplayName("پلن مشاوره")]
        public string Plan { get; set; }
        /// <summary>
        /// Plan keeps text, separate from this numeric plan key.
        /// </summary>
        public int AdviserPlanId { get; set; }
        [DisplayName("گروه")]
        public int ProductCatId { get; set; }
        [DisplayName("گروه")]
        public ProductCat ProductCat { get; set; }
        [DisplayName("وضعیت")]
        public Status Status { get; set; }
        /// <summary>
        /// Opts the question into being shown to others. The label says the question is shared
        /// without the user's name.
        /// </summary>
        [DisplayName("مایلم سوالم برای دیگران به اشتراک گذاشته شود. ( اشتراک گذاری بدون درج نام شما خواهد بود )")]
        public bool Share { get; set; }
        public ICollection<AskMeDetail> AskMeDetails { get; set; }
    }
}
