/*
 * Comment on a news post, arranged as a tree: each comment may point to a parent comment and holds
 * its direct replies.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoZa.Models.CafeNews
{
    public class CommentNews : BaseTables
    {
        [DisplayName("پیام شما")]
        public string Comment { get; set; }

        [DisplayName("فرستنده")]
        public int UserId { get; set; }

        [DisplayName("فرستنده")]
        public User User { get; set; }
        [DisplayName("ناشناس")]
        public bool Unknown { get; set; }


        [DisplayName("سرگروه")]
        public virtual CommentNews Parent { get; set; }


        [DisplayName("سرگروه")]
        public int? ParentId { get; set; }

        public ICollection<CommentNews> Children { get; set; }

        [DisplayName("کد خبر")]
        public int? CafeNewsId { get; set; }

        [DisplayName("خبر")]
        public CafeNews CafeNews { get; set; }

        public CommentNews()
        {
            // Starts with an empty set so replies can be added at once without a null check.
            Children = new HashSet<CommentNews>();
        }
    }
}
