/*
 * Shows an order's cost breakdown as labels. CalcFromBasket copies the basket's item count and
 * cost parts into the properties. Each property setter stores its field, writes its own label and
 * then rewrites the total label. As a result, the total shown reflects whichever values have been
 * set so far.
 */
using System.Linq;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrderCostList : ContentView
    {
        private int _amount;
        private int _count;
        private int _delivery;
        private int _discount;
        private int _discountSp;
        private int _packing;
        private int _tax;

        public MyOrderCostList()
        {
            InitializeComponent();
        }

        public void CalcFromBasket(OrderBasketView orderBasket)
        {
            // If Detailes is null, the null-conditional call yields null instead of a sum, and the
            // next line turns that into a count of 0.
            var totalCount = orderBasket.Detailes?.Sum(x => x.OrderCount);

            Count = totalCount ?? 0;
            // Each assignment refreshes the total label along the way, so only after the Tax line
            // does the total reflect all seven values.
            Amount = orderBasket.SumPrice;
            Discount = orderBasket.Discount;
            DiscountSp = orderBasket.SpDiscount;
            Packing = orderBasket.BoxingPrice;
            Delivery = orderBasket.SendPrice;
            Tax = orderBasket.Tax;
        }

        /// <summary>
        /// Both discounts are subtracted and all charges are added, with no floor at zero. Example:
        /// 100000 - 10000 - 5000 + 2000 + 8000 + 9000 = 104000.
        /// </summary>
        public int TotalAmount => Amount - Discount - DiscountSp + Packing + Delivery + Tax;
        public int Count
        {
            get => _count;
            set
            {
                _count = value;
                SetControlTextFormat(LblCount,value);
            }
        }
        public int Amount
        {
            get => _amount;
            set
            {
                _amount = value;
                SetControlTextFormat(LblAmount, value);
            }
        }
        public int Discount
        {
            get => _discount;
            set
            {
                _discount = value;
                SetControlTextFormat(LblDiscount, value);
            }
        }
        public int DiscountSp
        {
            get => _discountSp;
            set
            {
                _discountSp = value;
                SetControlTextFormat(LblDiscountCode, value);
            }
        }
        public int Packing
        {
            get => _packing;
            set
            {
                _packing = value;
                SetControlTextFormat(LblPacking, value);
            }
        }
        public int Delivery
        {
            get => _delivery;
            set
            {
                _delivery = value;
                SetControlTextFormat(LblDelivery, value);
            }
        }
        public int Tax
        {
            get => _tax;
            set
            {
                _tax = value;
                SetControlTextFormat(LblTax, value);
            }
        }

        /// <summary>
        /// N0 formatting adds group separators and drops decimals, so 104000 shows as "104,000"
        /// under a comma-grouping culture, followed by the currency word. The total label is
        /// recomputed on every call.
        /// </summary>
        private void SetControlTextFormat(Label label, int val)
        {
            label.Text = string.Format("{0:N0} تومان",val);
            LblTotalAmount.Text = string.Format("{0:N0} تومان",TotalAmount);
        }
    }
}
