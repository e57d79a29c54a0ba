/*
 * Editable copy of shop details on top of BaseTables: name, city, location, contact and social
 * fields, Has-valued amenities, categories and tags, linked to a Shop through ShopId and Shop. It
 * has a NonPrice flag that Shop lacks, and it leaves out Shop's delivery, rating and seller
 * fields.
 */
using BranoZa.Library;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class ShopEdit : BaseTables
    {
        public string Name { get; set; }

        public int? CityId { get; set; }
        public City City { get; set; }

        public double? Lat { get; set; }

        public double? Long { get; set; }

        public string Content { get; set; }

        public string Address { get; set; }

        public string Tel { get; set; }

        public string Mobile { get; set; }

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

        /// <summary>
        /// ShopId is a plain int, so an unset link reads 0.
        /// </summary>
        public int ShopId { get; set; }
        public Shop Shop { get; set; }
        public ICollection<ProductCat> ProductCats { get; set; }
        public bool NonPrice { get; set; }

        [DisplayName("برچسب های مرتبط")]
        public string MetaTag { get; set; }
    }
}
