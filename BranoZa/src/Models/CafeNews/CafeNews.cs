/*
 * News post entity whose display-name attributes label its fields in forms. It links to a product
 * category and an author through paired id and navigation properties, and holds counts of likes
 * and views, optional coordinates, a pin flag and its comments. PersianDate is computed from
 * AddTime on each read rather than stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BranoZa.Library;

namespace BranoZa.Models.CafeNews
{
    public class CafeNews : BaseTables
    {
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("خلاصه خبر")]
        public string ShortContent { get; set; }
        [DisplayName("متن کامل")]
        public string FullContent { get; set; }
        [DisplayName("تصویر")]
        public string Image { get; set; }
        [DisplayName("کلمات کلیدی")]
        public string Tags { get; set; }
        [DisplayName("تاریخ")]
        public DateTime AddTime { get; set; }
        [DisplayName("دسته")]
        public int ProductCatId { get; set; }
        [DisplayName("دسته")]
        public ProductCat ProductCat { get; set; }

        [DisplayName("نویسنده")]
        public int UserId { get; set; }
        [DisplayName("نویسنده")]
        public User User { get; set; }

        public int LikeCount { get; set; }
        public int SeeCount { get; set; }
        /// <summary>
        /// Both coordinates are nullable, so a post can be saved without a location.
        /// </summary>
        public double? Lat { get; set; }
        public double? Long { get; set; }
        [DisplayName("سنجاق")]
        public bool Pin { get; set; }
        public ICollection<CommentNews> CommentNews { get; set; }
        /// <summary>
        /// Has no setter, so it is derived from AddTime each time it is read and is never stored.
        /// </summary>
        public string PersianDate => DateTimes.GetDate(AddTime).ToPersianString();
    }
}
