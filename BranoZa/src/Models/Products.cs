/*
 * Defines the product catalog models. Categories form a parent tree, and category properties have
 * selectable items. Products link to those items through rows that carry price additions and
 * deductions. The file also holds flattened views and search request shapes. As in the order
 * models, image lists live in JSON strings, and their List<string> wrappers build a new copy on
 * each read. ProductShopView holds the price and label logic: it subtracts Off from Money and
 * formats amounts with N0 before passing them through ToPersianString. ProductSearch bundles
 * paging, sort and a FilterCat of selections and price bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using BranoZa.Library;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace BranoZa.Models
{
    /// <summary>
    /// Category node; ParentId references another ProductCat, so categories form a tree, and
    /// ParentId is null when there is no parent. The ShowIn and IsActive flags are stored as given
    /// and are not computed here.
    /// </summary>
    public class ProductCat : BaseTables
    {
        public string Title { get; set; }
        public string Image { get; set; }
        public string TitleTag { get; set; }
        public string DescriptionTag { get; set; }
        public string MetaTag { get; set; }
        public bool ShowInProduct { get; set; }
        public bool ShowInOff { get; set; }
        public int SortCode { get; set; }
        public bool ShowInBanner { get; set; }
        public bool ShowInNews { get; set; }
        public bool ShowInBelneRix { get; set; }
        public bool IsActiveBanner { get; set; }
        public bool IsActiveOff { get; set; }
        public bool IsActiveNews { get; set; }
        public bool IsActiveBelneRix { get; set; }
        public virtual ProductCat Parent { get; set; }
        public int? ParentId { get; set; }
        [DisplayName("رنگ پس زمینه")]
        public string BackColorHex { get; set; }
        [DisplayName("رنگ متن")]
        public string TextColorHex { get; set; }

        /// <summary>
        /// Parses BackColorHex with Xamarin.Forms.Color.FromHex on every read and converts the
        /// result to System.Drawing.Color; the parsed value is not cached.
        /// </summary>
        public System.Drawing.Color BackColor => Xamarin.Forms.Color.FromHex(BackColorHex);

        /// <summary>
        /// Same parse and conversion as BackColor, applied to TextColorHex.
        /// </summary>
        public System.Drawing.Color TextColor => Xamarin.Forms.Color.FromHex(TextColorHex);
    }
    /// <summary>
    /// Property shared by many categories through ProductCats, with Children listing its possible
    /// values; the display flags and Order are stored as given.
    /// </summary>
    public class ProductCatProperty : BaseTables
    {
        public string PersianTitle { get; set; }
        public string LatinTitle { get; set; }
        public TypeProperty Type { get; set; }
        public string Image { get; set; }
        public ICollection<ProductCat> ProductCats { get; set; }
        public bool IsShowInSearch { get; set; }
        public bool IsShowInOff { get; set; }
        public bool IsShowInProduct { get; set; }
        public bool ShowInTop { get; set; }
        public bool ShowInTop2 { get; set; }
        public int Order { get; set; }
        public ICollection<ProductCatPropertyItem> Children { get; set; }
    }
    /// <summary>
    /// One selectable value of a ProductCatProperty, found through ProductCatPropertyId and tied to
    /// products through its ProductItemses join rows.
    /// </summary>
    public class ProductCatPropertyItem : BaseTables
    {
        [DisplayName("عنوان فارسی")]
        public string PersianTitle { get; set; }
        [DisplayName("عنوان لاتین")]
        public string LatinTitle { get; set; }
        [DisplayName("مقدار")]
        public string Value { get; set; }
        [DisplayName("آدرس تصویر")]
        public string Image { get; set; }
        [DisplayName("سرگروه")]
        public int ProductCatPropertyId { get; set; }
        public ProductCatProperty ProductCatProperty { get; set; }
        public ICollection<ProductItems> ProductItemses { get; set; }
    }
    /// <summary>
    /// Catalog product with whole-number Money and Off amounts and MinOrder and MaxOrder quantity
    /// bounds. SpAz and SpTa are a DateTime pair and SpRemaining is a TimeSpan; nothing here
    /// computes one from the others.
    /// </summary>
    public class Product : BaseTables
    {
        [DisplayName("عنوان کالا")] public string Title { get; set; }
        [DisplayName("نام کالا")] public string Name { get; set; }
        [DisplayName("تگ توضیحات")] public string Description { get; set; }
        [DisplayName("کلمات کلیدی")] public string MetaTags { get; set; }
        [DisplayName("توضیحات")] public string Content { get; set; }
        [DisplayName("وزن به گرم")] public int Weight { get; set; }
        public int? ShopId { get; set; }
        /// <summary>
        /// Each get deserializes Images into a new list, and a null Images gives an empty list;
        /// changes stick only when a whole list is assigned.
        /// </summary>
        public List<string> ImagesList
        {
            get
            {
                if (Images == null)
                    return new List<string>();
                return JsonConvert.DeserializeObject<List<string>>(Images);
            }
            set => Images = JsonConvert.SerializeObject(value);
        }
        /// <summary>
        /// Thumbnail address: the first image with ?w=120&amp;h=120 appended, so "a.jpg" becomes
        /// "a.jpg?w=120&amp;h=120". With no images it returns an empty string. ImagesList is read
        /// twice, so Images is deserialized twice per call.
        /// </summary>
        public string SmallImagesCover
        {
            get
            {
                if (ImagesList.Count > 0)
                    return ImagesList[0] + "?w=120&h=120";
                return string.Empty;
            }
        }
        public string Images { get; set; }
        public List<string> ImagesTitleList
        {
            get
            {
                if (ImagesTitle == null)
                    return new List<string>();
                return JsonConvert.DeserializeObject<List<string>>(ImagesTitle);
            }
            set => ImagesTitle = JsonConvert.SerializeObject(value);
        }
        public string ImagesTitle { get; set; }
        [DisplayName("قیمت")] public int Money { get; set; }
        [DisplayName("تخفیف")] public int Off { get; set; }
        [DisplayName("تحویل اکسپرس")] public bool Express { get; set; }
        [DisplayName("تحویل پستی")] public bool Post { get; set; }
        [DisplayName("تحویل فوری")] public bool Quick { get; set; }
        [DisplayName("تحویل عادی")] public bool Normal { get; set; }
        [DisplayName("توقف تولبد")] public bool EndBuild { get; set; }
        [DisplayName("پیشنهاد ویژه")] public bool SpOffer { get; set; }
        [DisplayName("اتمام موجودی")] public bool EndInventory { get; set; }
        [DisplayName("حداقل تعداد")] public int MinOrder { get; set; }
        [DisplayName("حداکثر تعداد")] public int MaxOrder { get; set; }
        [DisplayName("محاسباتی شدن قیمت")] public bool ComputingMoney { get; set; }
        [DisplayName("امتیاز")] public int CtPoint { get; set; }
        public int ProductCatId { get; set; }
        public ProductCat ProductCat { get; set; }
        [DisplayName("شگفت انگیز از")] public DateTime SpAz { get; set; }
        [DisplayName("شگفت انگیز تا")] public DateTime SpTa { get; set; }
        [DisplayName("باقیمانده")] public TimeSpan SpRemaining { get; set; }
    }
    /// <summary>
    /// Request shape with the product as a plain int id rather than an entity, plus two separate
    /// integer lists, Items and ItemIds.
    /// </summary>
    public class ProductShopCall
    {
        public int Product { get; set; }
        
        public List<int> Items { get; set; }
        public List<int> ItemIds { get; set; }
    }
    /// <summary>
    /// One shop's offer for a product, combining its price, discount, shop score and send time with
    /// derived display strings. MaxValue, MinValue and Value are plain ints, and nothing here
    /// clamps Value between the other two.
    /// </summary>
    public class ProductShopView
    {
        public int Id { get; set; }
        [DisplayName("نام فروشگاه")] public string ShopName { get; set; }
        [DisplayName("کد فروشگاه")] public int ShopId { get; set; }
        [DisplayName("نام محصول")] public string ProductName { get; set; }
        [DisplayName("سهم نمونه‌مارکت")] public float? BelnerixPercent { get; set; }
        [DisplayName("سهم بازاریاب")] public float? MarketerPercent { get; set; }
        [DisplayName("حداکثر زمان ارسال")] public int SendTime { get; set; }
        [DisplayName("قیمت")] public int Money { get; set; }
        [DisplayName("تخفیف")] public int Off { get; set; }
        [DisplayName("عملکرد فروشگاه")] public float Score { get; set; }
        [DisplayName("بارکد")] public string BarCode { get; set; }
        [DisplayName("امتیاز")] public int CtPoint { get; set; }
        [DisplayName("امتیاز")]
        public List<int> Items { get; set; }

        public int MaxValue { get; set; }
        public int MinValue { get; set; }
        public int Value { get; set; }

        /// <summary>
        /// Net price computed on each read: Money 20000 with Off 3000 gives 17000.
        /// </summary>
        public int NetPrice => Money - Off;
        /// <summary>
        /// Formats the same Money minus Off difference with N0, which rounds to a whole number and
        /// adds the current culture's group separators, and then passes the text through
        /// ToPersianString.
        /// </summary>
        public string NetPriceStr => $"{(Money - Off).ToString("N0").ToPersianString()}";
        public string MoneyStr => $"{Money.ToString("N0").ToPersianString()}";
        /// <summary>
        /// True only when Off is positive; HasPoint applies the same test to CtPoint.
        /// </summary>
        public bool HasOff => Off > 0;
        /// <summary>
        /// The whole sentence, with the CtPoint number already inserted, goes through
        /// ToPersianString.
        /// </summary>
        public string PointDesc => $"{CtPoint} امتیاز از نمونه‌مارکت دریافت کنید".ToPersianString();

        public bool HasPoint => CtPoint > 0;

        /// <summary>
        /// Score is formatted with F1, so a Score of 4 shows as 4.0 before the text goes through
        /// ToPersianString.
        /// </summary>
        public string RateDesc => $"عملکرد فروشنده {Score:F1} از 5.0".ToPersianString();
        /// <summary>
        /// A positive SendTime puts the day count into the text; 0 or a negative value returns a
        /// fixed label instead.
        /// </summary>
        public string SendDesc
        {
            get
            {
                if (SendTime > 0)
                {
                    return $"ارسال توسط نمونه‌مارکت از {SendTime} روز کاری دیگر";
                }
                return "آماده ارسال".ToPersianString();
            }
        }
    }
    /// <summary>
    /// Price snapshot holding a title, the amount, the discount and the two availability flags,
    /// with no link to a product.
    /// </summary>
    public class ProductPrice
    {
        public string Title { get; set; }
        [DisplayName("قیمت")]
        public int Money { get; set; }
        [DisplayName("تخفیف")]
        public int Off { get; set; }
        [DisplayName("توقف تولبد")]
        public bool EndBuild { get; set; }
        [DisplayName("اتمام موجودی")]
        public bool EndInventory { get; set; }
    }
    /// <summary>
    /// Join row between a Product and a ProductCatPropertyItem, with a free-text Value and double
    /// Additions and Deductions amounts.
    /// </summary>
    public class ProductItems : BaseTables
    {
        public int ProductId { get; set; }
        public Product Product { get; set; }
        public int ProductCatPropertyItemId { get; set; }
        public ProductCatPropertyItem ProductCatPropertyItem { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// به قیمت اضافه شود
        /// </summary>
        public double Additions { get; set; }
        /// <summary>
        /// از قیمت کاسته شود
        /// </summary>
        public double Deductions { get; set; }
    }
    /// <summary>
    /// Flattened row of one product joined with one property item, carrying product fields and item
    /// fields side by side; the product images use the same JSON-string wrapper as Product.
    /// </summary>
    public class ProductItemView
    {
        public int ProductsId { get; set; }
        public string ProductsTitle { get; set; }
        public string ProductsContent { get; set; }
        public List<string> ProductsImagesList
        {
            get
            {
                if (ProductsImages == null)
                    return new List<string>();
                return JsonConvert.DeserializeObject<List<string>>(ProductsImages);
            }
            set => ProductsImages = JsonConvert.SerializeObject(value);
        }
        public string ProductsImages { get; set; }
        public List<string> ProductsImagesTitleList
        {
            get
            {
                if (ProductsImagesTitle == null)
                    return new List<string>();
                return JsonConvert.DeserializeObject<List<string>>(ProductsImagesTitle);
            }
            set => ProductsImagesTitle = JsonConvert.SerializeObject(value);
        }
        public string ProductsImagesTitle { get; set; }
        public string CatPItemTitle { get; set; }
        public int CatPItemId { get; set; }
        public int ProductCatPropertyId { get; set; }
        public string ProductCatPropertyTitle { get; set; }
        /// <summary>
        /// به قیمت اضافه شود
        /// </summary>
        public double Additions { get; set; }
        /// <summary>
        /// از قیمت کاسته شود
        /// </summary>
        public double Deductions { get; set; }
        public int ShowInTop { get; set; }
        public int ShowInTop2 { get; set; }
        public int Count { get; set; }
        public int Money { get; set; }
        public int Off { get; set; }
        [DisplayName("توقف تولبد")]
        public bool EndBuild { get; set; }
        [DisplayName("اتمام موجودی")]
        public bool EndInventory { get; set; }
        [DisplayName("محاسباتی شدن قیمت")]
        public bool ComputingMoney { get; set; }
    }
    /// <summary>
    /// Holds the same product, price and flag fields as ProductItemView, without the property-item
    /// and ShowInTop columns.
    /// </summary>
    public class ProductItemGroupView
    {
        public int ProductsId { get; set; }
        public string ProductsTitle { get; set; }
        public string ProductsContent { get; set; }
        public List<string> ProductsImagesList
        {
            get
            {
                if (ProductsImages == null)
                    return new List<string>();
                return JsonConvert.DeserializeObject<List<string>>(ProductsImages);
            }
            set => ProductsImages = JsonConvert.SerializeObject(value);
        }
        public string ProductsImages { get; set; }
        public List<string> ProductsImagesTitleList
        {
            get
            {
                if (ProductsImagesTitle == null)
                    return new List<string>();
                return JsonConvert.DeserializeObject<List<string>>(ProductsImagesTitle);
            }
            set => ProductsImagesTitle = JsonConvert.SerializeObject(value);
        }
        public string ProductsImagesTitle { get; set; }
        /// <summary>
        /// به قیمت اضافه شود
        /// </summary>
        public double Additions { get; set; }
        /// <summary>
        /// از قیمت کاسته شود
        /// </summary>
        public double Deductions { get; set; }
        public int Count { get; set; }
        public int Money { get; set; }
        public int Off { get; set; }
        [DisplayName("توقف تولبد")]
        public bool EndBuild { get; set; }
        [DisplayName("اتمام موجودی")]
        public bool EndInventory { get; set; }
        [DisplayName("محاسباتی شدن قیمت")]
        public bool ComputingMoney { get; set; }
    }
    /// <summary>
    /// A named property with its details, where each ItemDetailView carries its own IsSelected
    /// flag.
    /// </summary>
    public class ItemView
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public List<ItemDetailView> ItemDetailView { get; set; }
    }
    public class ItemDetailView
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsSelected { get; set; }
    }
    /// <summary>
    /// Items is a list of ints, MoneyAz and MoneyTa are nullable so either bound can be left out,
    /// and Available is a plain flag.
    /// </summary>
    public class FilterCat
    {
        public List<int> Items { get; set; }
        public int? MoneyAz { get; set; }
        public int? MoneyTa { get; set; }
        public bool Available { get; set; }
    }
    /// <summary>
    /// Every criterion except Special is nullable or a reference, so a caller can leave any of them
    /// unset; FilterCat nests the item and price filters.
    /// </summary>
    public class ProductSearch
    {
        public string Title { get; set; }
        public int? CatId { get; set; }
        public int? ShopId { get; set; }

        public Sort? Sort { get; set; }
        public int? Page { get; set; }
        public int? Count { get; set; }
        public FilterCat FilterCat { get; set; }
        public bool Special { get; set; }
        public string PageTitle { get; set; }
    }
    /// <summary>
    /// Groups a list of MyProductPropertyItemDetails under a PersianTitle and a TypeProperty.
    /// </summary>
    public class MyProductPropertyItem
         {
             public string PersianTitle { get; set; }
             public TypeProperty Type { get; set; }
             public List<MyProductPropertyItemDetails> MyProductPropertyItemDetailses { get; set; }
    }
}
