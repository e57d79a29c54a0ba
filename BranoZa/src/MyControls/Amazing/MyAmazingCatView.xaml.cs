/*
 * A Xamarin.Forms view that shows one amazing-offer category: its title, a background image and up
 * to three product thumbnails with discount badges. Assigning AmazingCat, usually through binding,
 * runs the property-changed callback, which fills the labels, images and badges and remembers
 * which product sits in each slot. Taps on a thumbnail open that product's page, and the "more"
 * button raises Tapped and opens the category's product list.
 */
using System;
using BranoZa.Library;
using BranoZa.Models.Amazing;
using BranoZa.Views.Amazing;
using BranoZa.Views.Product;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls.Amazing
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAmazingCatView : ContentView
    {
        /// <summary>
        /// Product shown in each thumbnail slot, set by the matching LoadProduct method; stays null
        /// while a slot has had no product, and the click handlers rely on that.
        /// </summary>
        private AmazingProductNewDto _product3;
        private AmazingProductNewDto _product2;
        private AmazingProductNewDto _product1;

        /// <summary>
        /// Changing this property calls HandleAmazingCatPropertyChanged, which rebuilds the whole
        /// view from the new category.
        /// </summary>
        public static BindableProperty AmazingCatProperty = BindableProperty.Create(
            propertyName: "AmazingCat",
            returnType: typeof(AmazingCatItemNewDto),
            declaringType: typeof(MyAmazingCatView),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: HandleAmazingCatPropertyChanged);

        public AmazingCatItemNewDto AmazingCat
        {
            get { return (AmazingCatItemNewDto)GetValue(AmazingCatProperty); }
            set { SetValue(AmazingCatProperty, value); }
        }

        public event EventHandler<AmazingCatItemNewDto> Tapped;

        public MyAmazingCatView()
        {
            InitializeComponent();
        }


        private static void HandleAmazingCatPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (MyAmazingCatView)bindable;
            control.AmazingCat = (AmazingCatItemNewDto)newValue;
            control.InitData();
        }

        private void InitData()
        {
            LblTitle.Text = AmazingCat.Title;
            // Image must be an absolute URI string, because the Uri constructor throws on null or
            // relative text.
            ImgBackgroundImage.Source = ImageSource.FromUri(new Uri(AmazingCat.Image));
            LoadProduct1();
            LoadProduct2();
            LoadProduct3();
        }

        private void LoadProduct3()
        {
            // A null list makes Count null, and null >= 3 is false, so the slot is skipped; with a
            // two-item list, slots 1 and 2 fill and slot 3 stays empty.
            if (!(AmazingCat.AmazingProductNewDtos?.Count >= 3))
                return;

            _product3 = AmazingCat.AmazingProductNewDtos[2];
            var disCountPercent = AppUtility.DiscountPercentToStr(_product3.DiscountPercent);
            BadgeBtnProduct3.BadgeText = disCountPercent;
            BtnProduct3.Source = ImageSource.FromUri(new Uri(_product3.ImageUrl));
        }

        private void LoadProduct2()
        {
            if (!(AmazingCat.AmazingProductNewDtos?.Count >= 2))
                return;

            _product2 = AmazingCat.AmazingProductNewDtos[1];
            var disCountPercent = AppUtility.DiscountPercentToStr(_product2.DiscountPercent);
            BadgeBtnProduct2.BadgeText = disCountPercent;
            BtnProduct2.Source = ImageSource.FromUri(new Uri(_product2.ImageUrl));
        }

        private void LoadProduct1()
        {
            if (!(AmazingCat.AmazingProductNewDtos?.Count >= 1))
                return;

            _product1 = AmazingCat.AmazingProductNewDtos[0];
            var disCountPercent = AppUtility.DiscountPercentToStr(_product1.DiscountPercent);
            BadgeBtnProduct1.BadgeText = disCountPercent;
            BtnProduct1.Source = ImageSource.FromUri(new Uri(_product1.ImageUrl));
        }

        private void BtnMoreProduct_OnClicked(object sender, EventArgs e)
        {
            // Listeners get the category before the page is pushed.
            Tapped?.Invoke(sender, AmazingCat);
            // The pushed page receives the category id, not the product list already held here.
            Navigation.PushAsync(new AmazingProductPage(AmazingCat.CatId));
        }

        private void BtnProduct1_OnClicked(object sender, EventArgs e)
        {
            // Ignores taps on a slot that never got a product.
            if (_product1 == null)
                return;
            Navigation.PushAsync(new ProductPage(_product1.ProductId));
        }

        private void BtnProduct2_OnClicked(object sender, EventArgs e)
        {
            if (_product2 == null)
                return;
            Navigation.PushAsync(new ProductPage(_product2.ProductId));
        }

        private void BtnProduct3_OnClicked(object sender, EventArgs e)
        {
            if (_product3 == null)
                return;
            Navigation.PushAsync(new ProductPage(_product3.ProductId));
        }
    }
}
