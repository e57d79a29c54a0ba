/*
 * User record, derived from BaseTables. It holds personal, contact, company and bank details,
 * mobile and email confirmation state, a customer period, the linked State and City, categories,
 * an adviser flag and an optional location. BirthDayTxt is the only derived member and formats
 * BirthDay through DateTimes.GetDate on each read.
 */
using BranoZa.Library;
using System;
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class User : BaseTables
    {

        public string LName { get; set; }
        public string FName { get; set; }
        public string DadName { get; set; }
        public string NCode { get; set; }
        public string Tel { get; set; }
        /// <summary>
        /// Image starts with a default avatar address, so a new user has one until it is
        /// overwritten.
        /// </summary>
        public string Image { get; set; } = "https://shop.example/Content/files/img_avatar.png";
        public string Mobil { get; set; }

        public string TelegramNumber { get; set; }
        public string Address { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public DateTime? BirthDay { get; set; }
        /// <summary>
        /// Passes the nullable BirthDay straight to DateTimes.GetDate, so how a null date is shown
        /// depends on that helper.
        /// </summary>
        public string BirthDayTxt => DateTimes.GetDate(BirthDay);
        public string PostalCode { get; set; }
        public List<string> Imei { get; set; }

        public int? PeopleCovered { get; set; }

        public bool MobileConfirmation { get; set; }
        public string MobileCode { get; set; }
        public bool EmailConfirmation { get; set; }
        /// <summary>
        /// MobileCodeStart and MobileCodeEnd are nullable and set on their own, and nothing here
        /// checks that the start comes before the end.
        /// </summary>
        public DateTime? MobileCodeStart { get; set; }
        public DateTime? MobileCodeEnd { get; set; }
        /// <summary>
        /// دارنده کارت
        /// </summary>
        public bool CardNeed { get; set; }
        public string SendCard { get; set; }
        public string UserMarketer { get; set; }
        public DateTime? StartCustomer { get; set; }
        public DateTime? EndCustomer { get; set; }

        /// <summary>
        /// استان
        /// </summary>
        public State State { get; set; }

        /// <summary>
        /// شهر
        /// </summary>
        public City City { get; set; }

        public string Comment { get; set; }


        public int? AdminGroupId { get; set; }
        public string CompanyName { get; set; }
        public string EconomicCode { get; set; }
        public string NationalID { get; set; }
        public string RegistrationNumber { get; set; }
        public string CompanyTel { get; set; }
        public bool RegOnline { get; set; }

        public Sex Sex { get; set; }
        public string CardBank { get; set; }
        public string Shaba { get; set; }

        public ICollection<ProductCat> ProductCatsp { get; set; }

        public bool IsAdviser { get; set; }

        /// <summary>
        /// Lat and Long are nullable here, unlike the non-nullable pair on ProductBasket, so a user
        /// can have no location.
        /// </summary>
        public double? Lat { get; set; }
        public double? Long { get; set; }
    }
}
