/*
 * Shows the price breakdown of a basket or an order in labels. Each ShowData overload copies the
 * source's amounts into a new PriceTable, summing the counts of its detail lines, and then calls
 * Calc to fill every label from that table. SumFinal and SumFinalText read the same table, so they
 * need a ShowData call first; before one, _priceTable is null and reading them throws.
 */
using System.Linq;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyPaymentDetails : ContentView
    {
        private PriceTable _priceTable;

        public MyPaymentDetails()
        {
            InitializeComponent();
        }
        public string SumFinalText
        {
            get
            {
                // A zero or negative final sum shows the fixed label instead of an amount.
                if (_priceTable.SumFinal <= 0)
                {
                    return "رایگان!";
                }
                return $"{_priceTable.SumFinal:N0} تومان";
            }
        }
        public int SumFinal => _priceTable.SumFinal;

        public void ShowData(ProductBasket productBasket)
        {
            _priceTable = new PriceTable
            {
                Count = productBasket.ProductBasketDetailesView.Sum(x => x.Count),
                SendPrice = productBasket.SendPrice,
                BoxingPrice = productBasket.BoxingPrice,
                Discount = productBasket.Discount,
                SpDiscount = productBasket.SpDiscount,
                SumPrice = productBasket.SumPrice,
                Tax = productBasket.Tax,
            };
            Calc();
        }

        public void ShowData(OrderBasketView orderBasket)
        {
            _priceTable = new PriceTable
            {
                Count = orderBasket.Detailes.Sum(x => x.OrderCount),
                SendPrice = orderBasket.SendPrice,
                BoxingPrice = orderBasket.BoxingPrice,
                Discount = orderBasket.Discount,
                SpDiscount = orderBasket.SpDiscount,
                SumPrice = orderBasket.SumPrice,
                Tax = orderBasket.Tax,
            };
            Calc();
        }

        private void Calc()
        {
            LblBoxing.Text = $"{_priceTable.BoxingPrice:N0} تومان";
            LblCount.Text = $"{_priceTable.Count:F0} کالـا";
            LblPriceAll.Text = $"{_priceTable.SumPrice:N0} تومان";
            LblSendPrice.Text = $"{_priceTable.SendPrice:N0} تومان";
            // Overwrites the amount just written, so a zero or negative send price shows the fixed
            // label.
            if (_priceTable.SendPrice <= 0)
            {
                LblSendPrice.Text = "رایگان!";
            }
            LblTax.Text = $"{_priceTable.Tax:N0} تومان";
            SpnSpTakhMab.Text = $" {_priceTable.SpDiscount:N0} ";
            // The SpDiscount percentage uses the price left after Discount as its base: SumPrice
            // 100000, Discount 20000 and SpDiscount 8000 give 8000 / 80000 = 10%.
            SpnSpTakhDarsad.Text = GetCalcDarsadTakh(_priceTable.SpDiscount, _priceTable.SumPrice - _priceTable.Discount);
            SpnTakhMab.Text = $" {_priceTable.Discount:N0} ";
            SpnTakhDarsad.Text = GetCalcDarsadTakh(_priceTable.Discount, _priceTable.SumPrice);
        }

        private string GetCalcDarsadTakh(int discount, int sumPrice)
        {
            // A zero or negative base reports 100 so there is no division by zero; discount 1500
            // on 40000 gives 3.75.
            var darsadDiscount = sumPrice > 0 ? (double)discount / sumPrice * 100 : 100;
            // Math.Round rounds halves to even by default, so 3.75 becomes 4 and 2.5 becomes 2.
            var darsad = System.Convert.ToInt32(System.Math.Round(darsadDiscount));
            return $"(%{darsad})";
        }

    }
}
