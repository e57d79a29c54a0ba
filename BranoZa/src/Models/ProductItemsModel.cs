/*
 * One property value of a product. It holds the property's titles, type, image, icon, display
 * flags and order, plus the selected item's titles, value, image and the Additions and Deductions
 * amounts. Two read-only members turn hex text into a character for the app.
 */
using BranoZa.Library;
using Newtonsoft.Json;
using System.Globalization;

namespace BranoZa.Models
{
    public class ProductItemsModel
    {
        public int Id { get; set; }

        public int PropertyId { get; set; }
        public string PropertyPersianTitle { get; set; }
        public string PropertyLatinTitle { get; set; }

        public int PropertyItemId { get; set; }

        public TypeProperty PropertyType { get; set; }

        public string PropertyImage { get; set; }

        public string PropertyIcon { get; set; }

        /// <summary>
        /// Parses PropertyIcon as a hex code point and returns its character, so "41" gives "A".
        /// Blank text gives an empty string. Non-hex text makes int.Parse throw, and a value
        /// outside the Unicode range makes ConvertFromUtf32 throw.
        /// </summary>
        public string PropertyIconApp => string.IsNullOrWhiteSpace(PropertyIcon)
                    ? ""
                    : char.ConvertFromUtf32(int.Parse(PropertyIcon, NumberStyles.HexNumber));

        public bool PropertyIsShowInSearch { get; set; }
        public bool PropertyIsShowInOff { get; set; }
        public bool PropertyIsShowInProduct { get; set; }
        public bool PropertyShowInTop { get; set; }
        public bool PropertyShowInTop2 { get; set; }
        public int PropertyOrder { get; set; }

        public string PropertyItemLatinTitle { get; set; }

        public string PropertyItemPersianTitle { get; set; }

        public string PropertyItemValue { get; set; }

        public string PropertyItemImage { get; set; }

        /// <summary>
        /// Applies the same conversion as PropertyIconApp to PropertyItemImage, with the same blank
        /// and error cases.
        /// </summary>
        public string PropertyItemImageApp => string.IsNullOrWhiteSpace(PropertyItemImage)
                ? ""
                : char.ConvertFromUtf32(int.Parse(PropertyItemImage, NumberStyles.HexNumber));

        public string Value { get; set; }

        public double Additions { get; set; }
        public double Deductions { get; set; }

        public int Count { get; set; }
    }
}
