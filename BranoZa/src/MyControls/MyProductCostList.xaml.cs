/*
 * Fills a price-summary view from either a shopping basket or an invoice with its detail rows.
 * Each ShowData overload builds a new PriceTable and then calls Calc, which writes every label
 * from that table. SumFinal and SumFinalText read the same table, so they need a prior ShowData
 * call.
 */
using BranoZa.Library;
using BranoZa.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProductCostList : ContentView
    {
        /// <summary>
        /// Assigned only by ShowData and replaced on each call; it stays null until the first call.
        /// </summary>
        private PriceTable _priceTable;
        public MyProductCostList()
        {
            InitializeComponent();
        }

        public void ShowData(ProductBasket productBasket)
        {
            // Count adds up item quantities across all basket detail rows, not the number of rows.
            _priceTable = new PriceTable()
            {
                Count = productBasket.ProductBasketDetailesView.Sum(x => x.Count),
                SendPrice = productBasket.SendPrice,
                BoxingPrice = productBasket.BoxingPrice,
                Discount = productBasket.Discount,
                SpDiscount = productBasket.SpDiscount,
                SumPrice = productBasket.SumPrice,
                Tax = productBasket.Tax
            };

            Calc();
        }

        /// <summary>
        /// SumPrice here is the sum of the detail rows' Price values rather than a stored total.
        /// </summary>
        public void ShowData(FactorJoinView factorJoin, List<FactorJoinDetailView> factorJoinDetail)
        {
            // For invoices, boxing and tax are always zero; the normal discount is the factor's
            // OffPrice (a discount code's).
            _priceTable = new PriceTable()
            {
                Count = factorJoinDetail.Sum(x => x.Count),
                SendPrice = factorJoin.TransferPrice,
                BoxingPrice = 0,
                Discount = factorJoin.OffPrice,
                SpDiscount = factorJoin.SpDiscountPrice,
                SumPrice = factorJoinDetail.Sum(x => x.Price),
                Tax = 0
            };

            Calc();
        }

        public string SumFinalText
        {
            get
            {
                // A zero or negative final total shows the free label instead of an amount.
                if (_priceTable.SumFinal <= 0)
                    return "رایگان!";
                else
                    return $"{_priceTable.SumFinal:N0} تومان";
            }
        }

        public int SumFinal
        {
            get
            {
                return _priceTable.SumFinal;
            }
        }

        private void Calc()
        {
            LblBoxing.Text = string.Format("{0:N0} تومان", _priceTable.BoxingPrice).ToPersianString();
            LblCount.Text = string.Format("{0:F0} کالـا", _priceTable.Count).ToPersianString();
            LblAmount.Text = string.Format("{0:N0} تومان", _priceTable.SumPrice).ToPersianString();

            LblDelivery.Text = $"{_priceTable.SendPrice:N0} تومان".ToPersianString();
            // A zero or negative shipping cost likewise replaces the formatted amount with the
            // free label.
            if (_priceTable.SendPrice <= 0)
                LblDelivery.Text = "رایگان!";

            LblTax.Text = $"{_priceTable.Tax:N0} تومان".ToPersianString();

            SpnSpTakhMab.Text = $" {_priceTable.SpDiscount:N0} ".ToPersianString();
            // The special discount percent is taken against the subtotal after the normal
            // discount. For example, SumPrice 200000, Discount 20000 and SpDiscount 18000 give
            // 18000/180000, which is 10%.
            SpnSpTakhDarsad.Text = GetCalcDarsadTakh(_priceTable.SpDiscount, _priceTable.SumPrice - _priceTable.Discount).ToPersianString();

            SpnTakhMab.Text = $" {_priceTable.Discount:N0} ".ToPersianString();
            // The normal discount percent is taken against the full SumPrice.
            SpnTakhDarsad.Text = GetCalcDarsadTakh(_priceTable.Discount, _priceTable.SumPrice).ToPersianString();

            LblTotalAmount.Text = SumFinalText.ToPersianString();
        }

        private string GetCalcDarsadTakh(int discount, int sumPrice)
        {
            var Discount = Convert.ToDouble(discount);
            double sumPrc = Convert.ToDouble(sumPrice);
            // The ratio is rounded to a whole percent with Math.Round's default to-even rule, so
            // 7.5 becomes 8 and 12.5 becomes 12. A base of zero or less yields 100.
            int darsadTakhfif = sumPrice > 0 ? Convert.ToInt32(Math.Round((Discount / sumPrc) * 100)) : 100;

            string txtdTakh = "(%" + darsadTakhfif + ")";

            return txtdTakh;
        }
    }
}
