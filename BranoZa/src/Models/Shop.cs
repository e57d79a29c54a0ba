/*
 * Shop record on top of BaseTables: identity and location, contact and social links, Has-valued
 * amenities, flags, delivery fees and limits, seller dates, and related product categories and
 * users. Several properties carry Persian DisplayName labels, which tools that read
 * DisplayNameAttribute can show in place of the property name. DeliveryMinFeeText is computed from
 * DeliveryMinFee on each read, and every other property is a stored value.
 */
using BranoZa.Library;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class Shop : BaseTables
    {

        public string Name { get; set; }

        public int? StateId { get; set; }

        /// <summary>
        /// CityId and City pair a nullable key with its object, while StateId has no object beside
        /// it.
        /// </summary>
        public int? CityId { get; set; }
        public City City { get; set; }

        public int? UserId { get; set; }

        public User User { get; set; }

        public string Admin { get; set; }

        public double? Lat { get; set; }

        public double? Long { get; set; }

        public string Content { get; set; }

        public string Address { get; set; }

        public string Tel { get; set; }

        public string Mobile { get; set; }

        public float Rate { get; set; }

        public string Image { get; set; }

        /// <summary>
        /// ImageList is separate from the single Image string, and nothing here keeps them in step.
        /// </summary>
        public List<string> ImageList { get; set; }

        public string Fax { get; set; }

        public string Javaz { get; set; }

        public string WorkTime { get; set; }

        public string WebSite { get; set; }

        public string Chanel { get; set; }

        public string Insta { get; set; }

        public string Email { get; set; }

        public Has Parking { get; set; }

        public Has OnlineSell { get; set; }

        public Has Pos { get; set; }

        public Has Courier { get; set; }

        public Has WC { get; set; }

        [DisplayName("خوداظهاری")]
        public bool OnlineReg { get; set; }

        public bool IsSaller { get; set; }

        public bool IsOpen { get; set; }

        public bool IsRezerv { get; set; }

        [DisplayName("بازاریاب")]
        public string Marketer { get; set; }

        public string Description { get; set; }

        public int DeliveryMaxFee { get; set; }

        public int DeliveryMinFee { get; set; }
        /// <summary>
        /// A zero fee returns a fixed literal. Otherwise the fee is formatted with "N0", which
        /// groups digits with the current culture's separator and drops decimals (25000 becomes
        /// "25,000" under an English culture). The result is then passed through ToPersianString
        /// and followed by " تومان".
        /// </summary>
        public string DeliveryMinFeeText => DeliveryMinFee == 0 ? "رایگان!" : (DeliveryMinFee.ToString("N0").ToPersianString() + " تومان");

        [DisplayName("حداقل سفارش")]
        public int MinPrice { get; set; }

        /// <summary>
        /// The way orders reach the customer: SentPost, SentMotor, TakeAway or Inshop.
        /// </summary>
        public string ServiceShow { get; set; }

        public int CommentsCount { get; set; }

        public double Distance { get; set; }

        public string OrderImage { get; set; }

        public bool IsOnlinePay { get; set; }

        public DateTime? StartSeller { get; set; }

        public DateTime? EndSeller { get; set; }

        public ICollection<ProductCat> ProductCats { get; set; }

        public string Title { get; set; }
        public string UniqueName { get; set; }
        /// <summary>
        /// MarketerId is a plain int, so an unset marketer is 0, unlike the nullable UserId and
        /// CityId.
        /// </summary>
        public int MarketerId { get; set; }
        public string MobileGivSms { get; set; }
        public bool Sponsered { get; set; }

        [DisplayName("اسپانسر سفارشات")]
        public bool OrderSponsered { get; set; }

        public bool SellerPanel { get; set; }
        public bool OrderPanel { get; set; }
        public ShopType ShopType { get; set; }

        [DisplayName("برچسب های مرتبط")]
        public string MetaTag { get; set; }
        public string TypeJob { get; set; }
        public ICollection<User> Users { get; set; }

    }
}
