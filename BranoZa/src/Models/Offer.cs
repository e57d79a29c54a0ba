/*
 * Discount offers from shops and the purchase records made against them. Offer stores its image
 * lists as JSON text in Images and ImagesTitle. Wrapper properties expose that text as
 * List<string>, serializing on set and deserializing on every get. OfferRecord holds one purchase
 * under an offer, with its own percentage and fee, and computes the discounted amount from Money.
 */
using BranoZa.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class Offer : BaseTables
    {
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("عکس")]
        public List<string> ImagesList
        {
            // Each read deserializes a new list from Images, so adding to the returned list leaves
            // Images unchanged. To save a change, assign a whole list. A null Images gives an
            // empty list.
            get
            {
                if (Images == null) return new List<string> { };
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Images);
            }
            set
            {
                // Assigning null stores the JSON text null, which reads back as a null list, not
                // an empty one.
                Images = Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
        }
        public string Images { get; set; }
        [DisplayName("عنوان فروشگاه")]
        public string ShopName { get; set; }
        [DisplayName("تگ عنوان")]
        public string TitleTag { get; set; }
        [DisplayName("نوع فروش")]
        public TypeOff TypeOff { get; set; }
        [DisplayName("تعداد اقساط")]
        public short Month { get; set; }
        [DisplayName("کارمزد%")]
        public short Wage { get; set; }
        [DisplayName("درصد تخفیف")]
        public short Percentage { get; set; }
        [DisplayName("قیمت از")]
        public int StartMoney { get; set; }
        [DisplayName("قیمت تا")]
        public int EndMoney { get; set; }
        [DisplayName("توضیحات")]
        public string Content { get; set; }
        [DisplayName("شروع")]
        public DateTime? Start { get; set; }
        [DisplayName("پایان")]
        public DateTime? End { get; set; }
        [DisplayName("حذف منطقی")]
        public bool Delete { get; set; }
        [DisplayName("فروشگاه")]
        public int ShopId { get; set; }
        [DisplayName("فروشگاه")]
        public Shop Shop { get; set; }
        [DisplayName("گروه")]
        public ICollection<ProductCat> ProductCats { get; set; }
        [DisplayName("رتبه")]
        public ICollection<UserRank> UserRanks { get; set; }
        public ICollection<OfferRecord> OfferRecords{ get; set; }
        /// <summary>
        /// Wraps ImagesTitle in JSON the same way ImagesList wraps Images.
        /// </summary>
        public List<string> ImagesTitleList
        {
            get
            {
                if (ImagesTitle == null) return new List<string> { };
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(ImagesTitle);
            }
            set
            {
                ImagesTitle = Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
        }
        public string ImagesTitle { get; set; }
    }
    public class OfferRecord : BaseTables
    {
        [DisplayName("طرح تخفیفی")]
        public int OfferId { get; set; }
        [DisplayName("طرح تخفیفی")]
        public Offer Offer { get; set; }
        [DisplayName("درصد تخفیف")]
        public short Percentage { get; set; }
        [DisplayName("کارمزد%")]
        public short Wage { get; set; }
        [DisplayName("مشترک")]
        public int? UserId { get; set; }
        [DisplayName("بااحتساب تخفیف")]
        public int WithOff { get { return (int)(Money - ((long)Percentage * Money / 100)); } }

        [DisplayName("مشترک")]
        public User User { get; set; }
        [DisplayName("توضیحات مشترک")]
        public string CommentUser { get; set; }
        [DisplayName("مبلغ خرید")]
        public int Money { get; set; }
        [DisplayName("تائیدیه فروشگاه")]
        public bool Accept { get; set; }
        [DisplayName("توضیحات فروشگاه")]
        public string CommentShop { get; set; }
        [DisplayName("تاریخ خرید")]
        public string Date { get; set; }
        [DisplayName("امتیاز خرید")]
        public float Point { get; set; }
    }
}
