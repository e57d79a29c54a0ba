/*
 * Two editable profile shapes: LegalUserEdit carries company registration strings, and UserEdit
 * carries a person's personal, contact, location and bank fields.
 */
using BranoZa.Library;
using System;
using System.ComponentModel.DataAnnotations;

namespace BranoZa.Models
{
	public class LegalUserEdit
	{
        public string CompanyName { get; set; }
        public string EconomicCode { get; set; }
        public string NationalID { get; set; }
        public string RegistrationNumber { get; set; }
        public string CompanyTel { get; set; }
    }

    public class UserEdit
    {
        public string DadName { get; set; }

        public string NCode { get; set; }

        public string Tel { get; set; }

        public string Mobil { get; set; }
        public string TelegramNumber { get; set; }

        public string Address { get; set; }

        public string Password { get; set; }

        public string Email { get; set; }

        public DateTime? BirthDay { get; set; }

        public string PostalCode { get; set; }

        /// <summary>
        /// StateId and State, like CityId and City below, pair a nullable key with its object.
        /// Nothing here keeps the two in step, and a null value means unset.
        /// </summary>
        public int? StateId { get; set; }
        public State State { get; set; }

        public int? CityId { get; set; }
        public City City { get; set; }

        public Sex Sex { get; set; }

        public string CardBank { get; set; }
        public string Shaba { get; set; }

        public string LName { get; set; }

        public string FName { get; set; }
        /// <summary>
        /// Lat and Long are nullable, so a missing location stays null instead of becoming 0,0.
        /// </summary>
        public double? Lat { get; set; }
        public double? Long { get; set; }
    }
}
