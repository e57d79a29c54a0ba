/*
 * One slider image record with labelled display fields, a link target, an optional Start and End
 * window, and its native Width and Height. AppLink is rebuilt from AppLinkJson on each read. Url2
 * builds a resized image address from ReqWidth and ReqHeight through GetUrlWithReqWidth, so those
 * two must be set before Url2 is read to get a sized URL.
 */
using BranoZa.Library;
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class SliderImage : BaseTables
    {
        [DisplayName("عنوان")]
        public string Title { get; set; }

        [DisplayName("عنوان دکمه")]
        public string TitleButton { get; set; }

        [DisplayName("آدرس تصویر")]
        public string Url { get; set; }

        [DisplayName("لینک به")]
        public string Href { get; set; }

        [DisplayName("مرتب سازی")]
        public int Sort { get; set; }

        [DisplayName("دسته")]
        public int SliderGroupId { get; set; }

        [DisplayName("دسته")]
        public SliderGroup SliderGroup { get; set; }

        [DisplayName("گروه")]
        public int? ProductCatId { get; set; }

        [DisplayName("گروه")]
        public ProductCat ProductCat { get; set; }

        [DisplayName("نحوه نمایش لینک")]
        public Target Target { get; set; }

        [DisplayName("توضیحات")]
        public string Description { get; set; }

        [DisplayName("شروع")]
        public DateTime? Start { get; set; }

        [DisplayName("پایان")]
        public DateTime? End { get; set; }

        [DisplayName("عرض")]
        public int Width { get; set; }

        [DisplayName("ارتفاع")]
        public int Height { get; set; }

        public string AppLinkJson { get; set; }

        public LinkPart AppLinkEnum { get; set; }

        public AppLink AppLink
        {
            get
            {
                try
                {
                    // Blank JSON and JSON that fails to parse both yield a new empty AppLink.
                    // Because each read deserializes again, changes made to the returned object
                    // are not kept.
                    return string.IsNullOrWhiteSpace(AppLinkJson) ? new AppLink() : JsonConvert.DeserializeObject<AppLink>(AppLinkJson);
                }
                catch (Exception)
                {
                    return new AppLink();
                }
            }
        }

        public string GetUrlWithReqWidth(int? reqWidth, int? reqHeight)
        {
            if (!reqWidth.HasValue && !reqHeight.HasValue)
                return Url;
            // A zero stored size would make the ratio divide by zero, so the plain Url is returned
            // instead.
            if (Height == 0 || Width == 0)
                return Url;
            if (reqWidth.HasValue && !reqHeight.HasValue)
            {
                // Keeps the aspect ratio using integer division. A reqWidth of 300 on a 1200x400
                // image gives h=100, so the result is Url?w=300&h=100.
                var percent = (reqWidth * Height) / Width;
                return $"{Url}?w={reqWidth}&h={percent}";
            }
            if (!reqWidth.HasValue)
            {
                var percent = (reqHeight * Width) / Height;
                return $"{Url}?w={percent}&h={reqHeight}";
            }
            // Reached only when both sizes are given, and in that case Url is returned unchanged.
            return Url;
        }

        public string Url2 => GetUrlWithReqWidth(ReqWidth, ReqHeight);

        public int? ReqWidth { get; set; }
        public int? ReqHeight { get; set; }
    }
}
