/*
 * One settings record, derived from BaseTables, that holds site-wide values as plain properties.
 * These cover addresses and page texts, payment and SMS account strings, contact and social links,
 * per-platform app versions and download addresses, delivery descriptions and minimum amounts,
 * price-fluctuation thresholds and comment point rules. Nothing in the class checks its fields or
 * relates them to each other, so each one is read or set on its own. Some properties carry
 * DisplayName attributes from System.ComponentModel, which give labels to tools that read property
 * metadata.
 */
using System;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class Setting : BaseTables
    {

        public string URL { get; set; }
        public string Jobs { get; set; }
        public string Products { get; set; }
        public string AddressBasket { get; set; }
        public string RezervBasket { get; set; }
        /// <summary>
        /// Held as a long, so it can go beyond the int range used by the other numeric settings.
        /// </summary>
        public long BpPayaneNum { get; set; }
        public string BpUserName { get; set; }
        public string BpPassword { get; set; }
        public string BpCallBack { get; set; }
        public string Off { get; set; }
        public string Baners { get; set; }
        public string Contracts { get; set; }
        public string News { get; set; }
        public string Belnerix { get; set; }
        public string Register { get; set; }
        public string RegisterShop { get; set; }
        /// <summary>
        /// Stored as an int, so leading zeros are not kept: 0123 is held as 123.
        /// </summary>
        public int ConfirmCode { get; set; }
        public string ConfirmCodeTxt { get; set; }
        public string FooterComment { get; set; }
        public string SmsUser { get; set; }
        public string SmsPass { get; set; }
        public string SmsTxt { get; set; }
        public string SmsNum { get; set; }

        public string FooterPhoneNumber { get; set; }

        public string SupportTelNumber { get; set; }

        public string ChatUrl { get; set; }

        public string FooterPhoneNumberLink { get; set; }

        public string FooterText { get; set; }

        public string FooterTextLink { get; set; }

        public string Insta { get; set; }

        public string Soroosh { get; set; }

        public string Telegram { get; set; }

        public string Youtube { get; set; }

        public string TW { get; set; }

        public string FB { get; set; }

        public string Aparat { get; set; }

        /// <summary>
        /// RepayTime and Point are plain ints with no unit or range fixed here.
        /// </summary>
        public int RepayTime { get; set; }

        public int Point { get; set; }

        public string Title { get; set; }

        public string TelegramBot { get; set; }

        public string KeyWords { get; set; }

        public string Description { get; set; }
        public string DescriptionExpress { get; set; }

        public string DescriptionPost { get; set; }

        public string DescriptionFast { get; set; }
        public string DescriptionNormal { get; set; }

        public string DescriptionOrderShopDelivery { get; set; }

        public string DescriptionOrderSpDelivery { get; set; }

        public string DescriptionOrderNonDelivery { get; set; }
        public string DescriptionOrder { get; set; }
        public string LogoShopComment { get; set; }

        public string BelneRix { get; set; }

        /// <summary>
        /// MaxCashOnDelivery and MinCashOnDelivery are independent ints, and nothing here keeps the
        /// minimum at or below the maximum.
        /// </summary>
        public int MaxCashOnDelivery { get; set; }
        /// <summary>
        /// Each platform has a minimum version and a current version as ints, Android here and iOS
        /// further down. No check ties one to the other.
        /// </summary>
        public int MinAndroidVersion { get; set; }

        public string AndroidAppUrl { get; set; }

        public string AndroidAppUrlDesc { get; set; }

        public int AndroidVersion { get; set; }

        public string AndroidHistoryChange { get; set; }

        public string AndroidNearbyHelp { get; set; }

        public int MinIosVersion { get; set; }

        public string IosAppUrl { get; set; }

        public string IosAppUrlDesc { get; set; }

        public int IosVersion { get; set; }
        public string InvateURL { get; set; }
        public string DescriptiveCodeTxt { get; set; }
        public string DescriptivePayOnline { get; set; }

        public string DescriptivePayCash { get; set; }

        public string ShopPageDescription { get; set; }
        [DisplayName("توضیحات فاکتور")]
        public string CommentInvoice { get; set; }

        /// <summary>
        /// Two fluctuation thresholds, one for products and one for orders, both held as ints.
        /// </summary>
        public int PriceFluctuationProduct { get; set; }

        [DisplayName("اخطار نوسان قیمت در سفارشات")]
        public int PriceFluctuationOrders { get; set; }

        public string SellerTitleWell { get; set; }
        public string SellerContentWell { get; set; }

        public int MinCashOnDelivery { get; set; }

        public int MinPostOnDelivery { get; set; }

        public int MinExpressOnDelivery { get; set; }

        public int MinFastOnDelivery { get; set; }

        public int MinNormalOnDelivery { get; set; }

        /// <summary>
        /// Nullable, so each bound can be left unset without the other.
        /// </summary>
        public DateTime? SpAz { get; set; }

        public DateTime? SpTa { get; set; }

        [DisplayName("آدرس Charge")]
        public string ChargeUrl { get; set; }

        [DisplayName("آدرس Ticket")]
        public string TicketUrl { get; set; }
        
        public string DescriptionBelneRixDelivery { get; set; }

        public string DescriptionNonDelivery { get; set; }

        public string DescriptionShopDelivery { get; set; }

        /// <summary>
        /// Both comment rules are ints described by their DisplayName labels.
        /// </summary>
        [DisplayName("امتیاز بابت هر نظر")]
        public int PointPerComment { get; set; }

        [DisplayName("ماکسیمم روز ارسال نظر")]
        public int LimitCommentDay { get; set; }
    }
}
