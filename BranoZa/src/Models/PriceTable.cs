/*
 * Price summary whose SumFinal subtracts both discounts and adds boxing, sending and tax. For
 * example, 100000 - 10000 - 5000 + 2000 + 8000 + 900 gives 95900.
 */
namespace BranoZa.Models
{
    public class PriceTable
    {
        public int Count { get; set; }
        public int SumPrice { get; set; }
        public int Discount { get; set; }
        public int SpDiscount { get; set; }
        public int BoxingPrice { get; set; }
        public int SendPrice { get; set; }
        public int Tax { get; set; }
        public int SumFinal => SumPrice - Discount - SpDiscount + BoxingPrice + SendPrice + Tax;
    }
}
