/*
 * Checkout request for a product basket. It carries the buyer's AuthorizeCall, an optional
 * AddressBookId next to inline address fields, the price components, the payment and send type,
 * and the basket lines as ProductBasketDetailesView items. The only derived member is SumFinal,
 * which is worked out from the stored components.
 */
using BranoZa.Library;
using System.Collections.Generic;
using System.ComponentModel;

namespace BranoZa.Models
{
    public class ProductBasket
    {
        public AuthorizeCall User { get; set; }
        public bool SendFactor { get; set; }
        public string Description { get; set; }

        public string DiscountCode { get; set; }

        public int? AddressBookId { get; set; }

        public string Address { get; set; }
        public int CityId { get; set; }
        public City City { get; set; }
        public int StateId { get; set; }
        public State State { get; set; }
        public string Tel { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public string Mobile { get; set; }
        public string PostalCode { get; set; }
        public double Lat { get; set; }
        public double Long { get; set; }

        public int SumPrice { get; set; }
        public int Discount { get; set; }
        public int SpDiscount { get; set; }
        public int BoxingPrice { get; set; }
        public int SendPrice { get; set; }
        public int Tax { get; set; }

        /// <summary>
        /// Uses the same formula as PriceTable.SumFinal and recomputes it from the stored
        /// components on each read. It does not add up the lines in ProductBasketDetailesView, so
        /// it matches them only if SumPrice and the other fields were filled to match.
        /// </summary>
        public int SumFinal => SumPrice - Discount - SpDiscount + BoxingPrice + SendPrice + Tax;
        public OrderType PaymentType { get; set; }

        public Send SendType { get; set; }

        public List<ProductBasketDetailesView> ProductBasketDetailesView { get; set; }
    }
}
