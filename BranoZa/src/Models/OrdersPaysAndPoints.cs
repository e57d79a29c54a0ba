/*
 * Holds data classes for shop orders, payment records and point scores. The only logic is in
 * read-only computed properties that turn stored fields into display values. Several classes keep
 * an image list as a JSON string and expose a List<string> wrapper over it. That wrapper
 * deserializes on every read and reserializes on every assignment, so the string property is the
 * real storage. Payment rows derive a status label and a Xamarin.Forms color from SaleRefId, and
 * the new-style point rows pick colors, column span and visibility from CtPointItemType.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using BranoZa.Library;
using Newtonsoft.Json;

namespace BranoZa.Models
{
    /// <summary>
    /// Groups a list of OrderView entries under one shop's header fields, with OrderImages holding
    /// an image list as JSON text.
    /// </summary>
    public class MaxOrderOffGroupByShopView
    {
        public int ShopId { get; set; }
        public string ShopTitle { get; set; }
        public string ShopImage { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string OrderImages { get; set; }
        /// <summary>
        /// Each get builds a fresh list from OrderImages, so calling Add on the returned list
        /// changes nothing stored; assign a whole list to write it back. A null OrderImages reads
        /// as an empty list.
        /// </summary>
        public System.Collections.Generic.List<string> OrderImageList
        {
          get
          {
            if (OrderImages == null)
              return new System.Collections.Generic.List<string>();
            return JsonConvert.DeserializeObject<List<string>>(OrderImages);
          }
          set => OrderImages = JsonConvert.SerializeObject(value);
        }

        /// <summary>
        /// The orders attached to this group; nothing here checks that their ShopId matches this
        /// ShopId.
        /// </summary>
        public List<OrderView> OrderView { get; set; }
    }
    public class OrderView : BaseTables
    {
        public string Name { get; set; }
        public string VarietyName { get; set; }
        public int VarietyCode { get; set; }
        public bool NonPrice { get; set; }
        public int UnitId { get; set; }
        public int ShopId { get; set; }
        public int MaxOrder { get; set; }
        public int MinOrder { get; set; }
        [DisplayName("توضیحات")]
        public string Content { get; set; }

        /// <summary>
        /// Same JSON-backed pattern as OrderImageList: for example, Images holding
        /// ["a.jpg","b.jpg"] reads back as a two-item list, and every read returns a new copy.
        /// </summary>
        public System.Collections.Generic.List<string> ImagesList
        {
          get
          {
            if (Images == null)
              return new System.Collections.Generic.List<string>();
            return JsonConvert.DeserializeObject<List<string>>(Images);
          }
          set => Images = JsonConvert.SerializeObject(value);
        }
        public string Images { get; set; }

        /// <summary>
        /// Titles live in their own JSON string and are read and written like ImagesList,
        /// independently of Images.
        /// </summary>
        public List<string> ImagesTitleList
        {
          get
          {
            if (ImagesTitle == null)
              return new System.Collections.Generic.List<string>();
            return JsonConvert.DeserializeObject<List<string>>(ImagesTitle);
          }
          set => ImagesTitle = JsonConvert.SerializeObject(value);
        }
        public string ImagesTitle { get; set; }
        public int? OrderShopCatId { get; set; }
        [DisplayName("مبلغ")]
        public int XPrice { get; set; }
        [DisplayName("تخفیف")]
        public int XOff { get; set; }

        /// <summary>
        /// Discounted price, computed on each read: XPrice 50000 with XOff 5000 gives 45000.
        /// </summary>
        public int XPriceWithOff => XPrice - XOff;
        /// <summary>
        /// True only for a positive XOff, so a zero discount counts as none.
        /// </summary>
        public bool HasOff => XOff > 0;
    }
    /// <summary>
    /// One bank payment record with optional links to a user, an invoice and a shop. It has
    /// separate reference-code and nullable-time fields for each stage of the bank exchange.
    /// </summary>
    public class Pay
    {
        /// <summary>
        /// Both timestamps come from the local clock at construction through two separate
        /// DateTime.Now reads; this class never changes UpdateDateTime afterwards.
        /// </summary>
        public Pay()
        {
            InsertDateTime = DateTime.Now;
            UpdateDateTime = DateTime.Now;
        }

        public long Id { get; set; }

        [DisplayName("زمان درج")]
        public DateTime InsertDateTime { get; set; }
        public DateTime UpdateDateTime { get; set; }
        /// <summary>
        /// Amount is a long, so it is not limited to the int range used by the price fields on
        /// OrderView.
        /// </summary>
        public long Amount { get; set; }

        [DisplayName("مشترک")]
        public int? UserId { get; set; }

        [DisplayName("مشترک")]
        public User User { get; set; }
        [DisplayName("فاکتور")]
        public int? FactorId { get; set; }

        [DisplayName("کدمرجع درخواست")]
        public string RefId { get; set; }

        [DisplayName("کد تائیدیه درخواست")]
        public string ResCode { get; set; }

        /// <summary>
        /// Defaults to 0 when not set; PayGrid treats any nonzero value as a successful payment.
        /// </summary>
        [DisplayName("کد مرجع تراکنش خرید")]
        public long SaleRefId { get; set; }

        [DisplayName("کد بازگشتی از بانک")]
        public string RefRequestId { get; set; }

        [DisplayName("زمان بازگشتی از بانک")]
        public DateTime? RequestTime { get; set; }

        [DisplayName("کد وریفای")]
        public string RefVerifyId { get; set; }

        [DisplayName("زمان وریفای")]
        public DateTime? VerifyTime { get; set; }

        [DisplayName("کد ستل")]
        public string RefSettelId { get; set; }

        [DisplayName("زمان ستل")]
        public DateTime? SettelTime { get; set; }

        [DisplayName("فروشگاه")]
        public int? ShopId { get; set; }

        [DisplayName("فروشگاه")]
        public Shop Shop { get; set; }

        [DisplayName("شماره تماس")]
        public string Tel { get; set; }

        [DisplayName("نام و نام خانوادگی")]
        public string FullName { get; set; }

        [DisplayName("توضیحات")]
        public string Comment { get; set; }
    }
    /// <summary>
    /// Display row for a payment list, with the dates preformatted as strings and the Shop entity
    /// replaced by ShopName so it can be bound directly.
    /// </summary>
    public class PayGrid
    {
        public long Id { get; set; }

        public string InsertDateTime { get; set; }
        public string UpdateDateTime { get; set; }
        public long Amount { get; set; }

        [DisplayName("مشترک")]
        public int? UserId { get; set; }

        [DisplayName("فاکتور محصولات")]
        public int? FactorId { get; set; }
        [DisplayName("فاکتور سفارشات")]
        public int? FactorOrderId { get; set; }

        [DisplayName("کدمرجع درخواست")]
        public string RefId { get; set; }

        [DisplayName("کد تائیدیه درخواست")]
        public string ResCode { get; set; }

        [DisplayName("کد مرجع تراکنش خرید")]
        public long SaleRefId { get; set; }

        [DisplayName("کد بازگشتی از بانک")]
        public string RefRequestId { get; set; }

        [DisplayName("زمان بازگشتی از بانک")]
        public string RequestTime { get; set; }

        [DisplayName("کد وریفای")]
        public string RefVerifyId { get; set; }

        [DisplayName("زمان وریفای")]
        public string VerifyTime { get; set; }

        [DisplayName("کد ستل")]
        public string RefSettelId { get; set; }

        [DisplayName("زمان ستل")]
        public string SettelTime { get; set; }

        [DisplayName("فروشگاه")]
        public int? ShopId { get; set; }
        [DisplayName("فروشگاه")]
        public string ShopName { get; set; }

        public string Tel { get; set; }

        public string FullName { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Success depends only on SaleRefId: any nonzero value, such as 123456789, gives the first
        /// label, and 0 gives the second. ResCode and the verify and settle fields are not
        /// consulted.
        /// </summary>
        public string StatusName
        {
            get
            {
                if (SaleRefId != 0)
                {
                    return "موفق";
                }
                return "ناموفق";
            }
        }

        /// <summary>
        /// Uses the same SaleRefId test as StatusName, so the label and its color always agree:
        /// Green for nonzero, Red for 0.
        /// </summary>
        public Xamarin.Forms.Color StatusColor
        {
            get
            {
                if (SaleRefId != 0)
                {
                    return Xamarin.Forms.Color.Green;
                }
                return Xamarin.Forms.Color.Red;
            }
        }
    }
    /// <summary>
    /// Named point category with a Sort key; its CtPointDetails are the score entries that point
    /// back to it through CtPointDetail.CtPointId.
    /// </summary>
    public class CtPoint : BaseTables
    {
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("مرتب سازی")]
        public int Sort { get; set; }
        public System.Collections.Generic.ICollection<CtPointDetail> CtPointDetails { get; set; }
    }
    /// <summary>
    /// Flat category row whose SpanNumber is a settable value, unlike CtPointNewView, which derives
    /// its span from the item type.
    /// </summary>
    public class CtPointView
    {
        public int Id { get; set; }
        [DisplayName("عنوان")]
        public string Title { get; set; }
        [DisplayName("مرتب سازی")]
        public int Sort { get; set; }
        public float Score { get; set; }
        public int SpanNumber { get; set; }
    }
    /// <summary>
    /// Row whose CtPointItemType drives every computed member: the title color, the score color,
    /// the column span and whether DisableScore is shown.
    /// </summary>
    public class CtPointNewView
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public int Sort { get; set; }
        public float? EnableScore { get; set; }
        public float? DisableScore { get; set; }
        public CtPointItemType CtPointItemType { get; set; }
        /// <summary>
        /// None, Used and any unlisted value get the hex accent, while Total and NetTotal get
        /// Black. BackColorScore is the exact inverse, so in any row the title and the score never
        /// share a color.
        /// </summary>
        public Xamarin.Forms.Color BackColorTitle
        {
            get
            {
                switch (CtPointItemType)
                {
                    case CtPointItemType.None:
                        return Xamarin.Forms.Color.FromHex("#d6222b");
                    case CtPointItemType.Total:
                        return Xamarin.Forms.Color.Black;
                    case CtPointItemType.Used:
                        return Xamarin.Forms.Color.FromHex("#d6222b");
                    case CtPointItemType.NetTotal:
                        return Xamarin.Forms.Color.Black;
                    default:
                        return Xamarin.Forms.Color.FromHex("#d6222b");
                }
            }
        }
        public Xamarin.Forms.Color BackColorScore
        {
            get
            {
                switch (CtPointItemType)
                {
                    case CtPointItemType.None:
                        return Xamarin.Forms.Color.Black;
                    case CtPointItemType.Total:
                        return Xamarin.Forms.Color.FromHex("#d6222b");
                    case CtPointItemType.Used:
                        return Xamarin.Forms.Color.Black;
                    case CtPointItemType.NetTotal:
                        return Xamarin.Forms.Color.FromHex("#d6222b");
                    default:
                        return Xamarin.Forms.Color.Black;
                }
            }
        }

        /// <summary>
        /// Used rows return 2 and every other type returns 1; IsShowDisableScore is false for
        /// exactly that same Used type.
        /// </summary>
        public int SpanNumber
        {
            get
            {
                if (CtPointItemType == CtPointItemType.Used)
                {
                    return 2;
                }
                return 1;
            }
        }
        public bool IsShowDisableScore => !(CtPointItemType == CtPointItemType.Used);
    }
    /// <summary>
    /// One score entry for an optional user within an optional CtPoint category; Level and Score
    /// are stored as given, without range checks.
    /// </summary>
    public class CtPointDetail : BaseTables
    {
        [DisplayName("توضیح")]
        public string Description { get; set; }
        public float Score { get; set; }
        public int? CtPointId { get; set; }
        public CtPoint CtPoint { get; set; }
        public int? UserId { get; set; }
        public User User { get; set; }
        public int Level { get; set; }
    }
    /// <summary>
    /// Compares the item's Score with the user's MyScore to decide whether the item is enabled and
    /// which background it gets.
    /// </summary>
    public class CtPointToDiscountCodeView
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Image { get; set; }
        public string Content { get; set; }
        public float Score { get; set; }
        public float MyScore { get; set; }
        /// <summary>
        /// Enabled when MyScore is at least Score: with Score 100, a MyScore of 120 or exactly 100
        /// is enabled, but 99 is not.
        /// </summary>
        public bool IsEnable => Score <= MyScore;
        /// <summary>
        /// Follows IsEnable: LightGray for disabled items, White for enabled ones.
        /// </summary>
        public Xamarin.Forms.Color BgColor
        {
            get
            {
                if (!IsEnable)
                {
                    return Xamarin.Forms.Color.LightGray;
                }
                return Xamarin.Forms.Color.White;
            }
        }
    }
}
