/*
 * Message entities grouped under a MessageCat category. MessageSeen rows link a message to a user
 * id. Message derives three display values from IsRead, which switch together between the read and
 * unread look.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class MessageCat:BaseTables
    {
        [DisplayName("عنوان")]
        public string Title { get; set; }
    }
    public class Message : BaseTables
    {
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("عنوان")]
        public string Content { get; set; }
        public int MessageCatId { get; set; }
        /// <summary>
        /// Navigation for MessageCatId, even though it has a different name from the key.
        /// </summary>
        public MessageCat MessageTitle { get; set; }
        public ICollection<MessageSeen> MessageSeens { get; set; }
        public bool DeleteAfterRead { get; set; }
        public bool IsRead { get; set; }
        public string SeenImage
        {
            get
            {
                if (IsRead)
                    return "\uF2B6";
                else
                    return "✉";
            }
        }
        public System.Drawing.Color SeenColor
        {
            get
            {
                if (IsRead)
                    return System.Drawing.Color.LightGray;
                else
                    return System.Drawing.Color.Black;
            }
        }
        /// <summary>
        /// Differs from SeenColor only in the unread color, RoyalBlue instead of Black. Both are
        /// System.Drawing colors, not Xamarin.Forms ones.
        /// </summary>
        public System.Drawing.Color SeenColorView
        {
            get
            {
                if (IsRead)
                    return System.Drawing.Color.LightGray;
                else
                    return System.Drawing.Color.RoyalBlue;
            }
        }
        
    }
    public class MessageSeen : BaseTables
    {
        public int MessageId { get; set; }
        public Message Message { get; set; }
        public int UserId { get; set; }
    }
}
