/*
 * Request and result shapes for an advanced product search. The caller DTO carries sort, paging, a
 * page title, an AdvancedProductFilter and an AuthorizeCall, and each result row is an
 * AdvancedSearchProductDto. The result type works out its thumbnail URL, final price, status
 * title, status visibility and colour from its stored fields on every read. Changing Image, Price,
 * Off or ProductStatus therefore changes those values at once.
 */
using BranoZa.Library;
using System.Collections.Generic;
using System.Drawing;

namespace BranoZa.Models
{
    public class AdvancedProductFilter
    {
        public string Title { get; set; }

        public int? CatId { get; set; }

        public int? ShopId { get; set; }

        /// <summary>
        /// Items is a list that may be null when no items are given, since nothing here initialises
        /// it.
        /// </summary>
        public List<int> Items { get; set; }

        public int? MoneyAz { get; set; }
        public int? MoneyTa { get; set; }

        public bool Avaliable { get; set; }
    }

    public class AdvancedSearchProductCallerDto
    {
        public AdvancedProductSort? ProductSort { get; set; }

        public int? Page { get; set; }
        public int? Count { get; set; }
        public string PageTitle { get; set; }
        public AdvancedProductFilter Filter { get; set; }

        public AuthorizeCall AuthorizeCall { get; set; }
    }

    public class AdvancedSearchProductDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
        /// <summary>
        /// Appends fixed size query parameters. A null Image gives just the query text, because
        /// concatenating null yields an empty string.
        /// </summary>
        public string SmallImagesCover => this.Image + "?w=120&h=120";
        public float Point { get; set; }
        public List<string> Colors { get; set; }

        public int Price { get; set; }
        public int Off { get; set; }
        /// <summary>
        /// Price 20000 with Off 3000 gives 17000. An Off larger than Price gives a negative result.
        /// </summary>
        public int FinalPrice => this.Price - this.Off;

        public bool Fast { get; set; }

        public bool Normal { get; set; }

        public bool Express { get; set; }

        public bool Post { get; set; }

        public bool EndBuild { get; set; }

        public bool EndInventory { get; set; }

        public ProductStatus ProductStatus { get; set; }

        public string ProductStatusTitle => this.ProductStatus.GetEnumDescription();

        public bool IsShowStatus => this.ProductStatus != ProductStatus.None;

        public Color StatusColor
        {
            get
            {
                // Special and Amazing share Crimson. None and any value not listed fall back to
                // White.
                return this.ProductStatus switch
                {
                    ProductStatus.None => Color.White,
                    ProductStatus.New => Color.Green,
                    ProductStatus.Special => Color.Crimson,
                    ProductStatus.Amazing => Color.Crimson,
                    _ => Color.White
                };
            }
        }
    }
}
