/*
 * A basket row view that shows one product from a basket entry and lets the user change its
 * quantity. Setting ProductBasket runs the change handler, which calls InitData to fill the image,
 * labels, points section, stepper, property chips, delivery-type buttons and price labels. The
 * stepper handlers write each quantity change to MyProductBasket, read the stored count back into
 * the bound object and refresh the price labels. Tapping the row opens the product page for the
 * entry's Id.
 */
using System;
using static BranoZa.Library.AppUtility;
using BranoZa.Models;
using BranoZa.Views.Product;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProductBasketItem : ContentView
    {
        /// <summary>
        /// Binds two-way by default, and every new value triggers a full redraw through
        /// HandleProductBasketPropertyChanged.
        /// </summary>
        public static BindableProperty ProductBasketProperty = BindableProperty.Create(
            propertyName: "ProductBasket",
            returnType: typeof(ProductBasketDetailesView),
            declaringType: typeof(MyProductBasketItem),
            defaultValue: default(ProductBasketDetailesView),
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: HandleProductBasketPropertyChanged);
        public ProductBasketDetailesView ProductBasket
        {
            get => (ProductBasketDetailesView)GetValue(ProductBasketProperty);
            set => SetValue(ProductBasketProperty, value);
        }
        static void HandleProductBasketPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (MyProductBasketItem)bindable;
            control.ProductBasket = (ProductBasketDetailesView)newValue;
            control.InitData();
        }
        public MyProductBasketItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assumes ProductBasket is not null, since every step reads its members.
        /// </summary>
        void InitData()
        {
            // new Uri throws if Image is null or not an absolute URI, which stops the rest of
            // InitData.
            ImgProduct.Source = ImageSource.FromUri(new Uri(ProductBasket.Image));
            LblProductName.Text = ProductBasket.Title;
            LblShopName.Text = ProductBasket.ShopName;
            // The points section is only made visible here, when Point is above zero.
            if(ProductBasket.Point > 0)
            {
                SklHasPoint.IsVisible = true;
                LblPointDesc.Text = $"{ProductBasket.Point} امتیاز";
            }
            LoadStepper();
            CalcOffPercent();
            LoadProductItemProperty();
            LoadProductSendType();

        }
        private void LoadProductSendType()
        {
            // Both styles must exist in this view's Resources, or the lookup throws.
            Style activeStyle = (Style)Resources["ActiveType"];
            Style deActiveStyle = (Style)Resources["DeActiveType"];
            BtnSendNormal.Style = ProductBasket.Normal ? activeStyle : deActiveStyle;
            BtnSendFast.Style = ProductBasket.Quick ? activeStyle : deActiveStyle;
            BtnSendPost.Style = ProductBasket.Post ? activeStyle : deActiveStyle;
            BtnSendExpress.Style = ProductBasket.Express ? activeStyle : deActiveStyle;
        }

        void LoadStepper()
        {
            MyStepper.MaxValue = ProductBasket.Max;
            MyStepper.MinValue = ProductBasket.Min;
            MyStepper.Val = ProductBasket.Count;
            // Removing before adding keeps exactly one subscription per handler, even though
            // InitData runs again on every ProductBasket change.
            MyStepper.DecreaseCountClicked -= MyStepper_DecreaseCountClicked;
            MyStepper.DecreaseCountClicked += MyStepper_DecreaseCountClicked;
            MyStepper.IncreaseCountClicked -= MyStepper_IncreaseCountClicked;
            MyStepper.IncreaseCountClicked += MyStepper_IncreaseCountClicked;
        }

        void MyStepper_IncreaseCountClicked(object sender, StepperValue e)
        {
            var shopId = ProductBasket.ShopId;
            var productId = ProductBasket.Id;
            var itemIds = ProductBasket.ItemId;
            MyProductBasket.AddToProductBasket(shopId, productId, itemIds, e.DiffVal);
            // Count is read back from MyProductBasket rather than added up here, so the row shows
            // the count the basket holds after the change.
            ProductBasket.Count = MyProductBasket.GetProductBasketItemCount(shopId, productId, itemIds);
            CalcOffPercent();
        }
        void MyStepper_DecreaseCountClicked(object sender, StepperValue e)
        {
            var shopId = ProductBasket.ShopId;
            var productId = ProductBasket.Id;
            var itemIds = ProductBasket.ItemId;
            // The removal call gets the size of the change as a non-negative amount, whatever sign
            // DiffVal has.
            MyProductBasket.RemoveFromProductBasket(shopId, productId, itemIds, Math.Abs(e.DiffVal));
            ProductBasket.Count = MyProductBasket.GetProductBasketItemCount(shopId, productId, itemIds);
            CalcOffPercent();
        }

        void LoadProductItemProperty()
        {
            // Clearing first stops a redraw from piling new chips onto the old ones.
            SklProductProperty.Children.Clear();
            foreach (var item in ProductBasket.Item)
            {
                MyProductProperty pro = new MyProductProperty()
                {
                    TitleIsVisible = false,
                    PropertyVal = item,
                    PropertyValColor = Color.LightGray
                };
                SklProductProperty.Children.Add(pro);
            }
        }

        void CheckOffPercent()
        {

        }

        /// <summary>
        /// Sets the price labels from CalcPrice and CalcPriceWithoutOff. For example, 120000
        /// without discount and 90000 with it gives a difference of 30000, so LblPriceF shows
        /// 90,000 and LblPrice shows 120,000. A zero CalcPrice with a positive Count shows the free
        /// text and returns 100.
        /// </summary>
        double CalcOffPercent()
        {
            int difrence = 0;
            // The difference stays zero when the undiscounted price is equal or lower, so such
            // prices take the no-discount branch.
            if (ProductBasket.CalcPriceWithoutOff > ProductBasket.CalcPrice)
            {
                difrence = ProductBasket.CalcPriceWithoutOff - ProductBasket.CalcPrice;
            }
            if (ProductBasket.CalcPrice == 0 && ProductBasket.Count > 0)
            {
                LblPriceF.Text = "رایگان";
                return 100;
            }
            
            if (difrence == 0)
            {
                LblPriceF.Text = $"{ProductBasket.CalcPrice:N0} تومان";
                // With no discount, only the final price label stays visible.
                LblPrice.IsVisible = false;
                return 0;
            }

            LblPriceF.Text = $"{ProductBasket.CalcPrice:N0} تومان";
            LblPrice.Text = $"{ProductBasket.CalcPriceWithoutOff:N0} تومان";
            return 0;
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ProductPage(ProductBasket.Id));
        }
    }
}
