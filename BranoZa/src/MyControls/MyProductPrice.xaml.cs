/*
 * Shows a product's price by filling a final-price label (LblPriceF), an original-price label
 * (LblPrice) and a discount badge (BdvOffPercent) from one of three bindable sources. Setting
 * ProductPrice runs Init, setting Product runs Init2 and setting AdvancedSearchProductDto runs
 * Init3. Each chain first checks the out-of-stock and discontinued flags and then works out the
 * price text and the discount percentage. All three chains write to the same three elements, so
 * the source set most recently decides what is shown. Off, EndInventory and EndBuild only re-run
 * the ProductPrice chain.
 */
using System;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProductPrice : ContentView
    {
        /// <summary>
        /// Two-way bindable int. A change re-runs CheckQuantity, which reads ProductPrice.Off
        /// rather than this value.
        /// </summary>
        public static readonly BindableProperty OffProperty =
            BindableProperty.Create("Off", typeof(int), typeof(MyProductPrice),
                0, BindingMode.TwoWay, null, OffPropertyChanged);


        private static void OffPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is MyProductPrice control)
            {
                control.CheckQuantity();
            }
        }


        public static readonly BindableProperty EndInventoryProperty =
            BindableProperty.Create("EndInventory", typeof(bool), typeof(MyProductPrice),
                false, BindingMode.TwoWay, null, EndInventoryPropertyChanged);


        /// <summary>
        /// The refresh that follows reads the flags on ProductPrice, so this property only triggers
        /// a redraw.
        /// </summary>
        private static void EndInventoryPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is MyProductPrice control)
            {
                control.EndInventory = (bool)newValue;
                control.CheckQuantity();
            }
        }

        public static readonly BindableProperty EndBuildProperty =
            BindableProperty.Create("EndBuild", typeof(bool), typeof(MyProductPrice),
                false, BindingMode.TwoWay, null, EndBuildPropertyChanged);


        private static void EndBuildPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is MyProductPrice control)
            {
                control.EndBuild = (bool)newValue;
                control.CheckQuantity();
            }
        }

        /// <summary>
        /// One-way source for the first display chain. A non-null value is drawn through Init,
        /// while null leaves the labels as they were.
        /// </summary>
        public static readonly BindableProperty ProductPriceProperty =
            BindableProperty.Create("ProductPrice", typeof(ProductPrice), typeof(MyProductPrice),
                null, BindingMode.OneWay, null, ProductPricePropertyChanged);


        private static void ProductPricePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is MyProductPrice control)
            {
                control.ProductPrice = (ProductPrice)newValue;
                control.Init();
            }
        }


        /// <summary>
        /// Drives Init2 and reads Product.Money, Product.Off and the two stop flags the same way as
        /// ProductPrice.
        /// </summary>
        public static readonly BindableProperty ProductProperty =
            BindableProperty.Create("Product", typeof(Product), typeof(MyProductPrice),
                null, BindingMode.OneWay, null, ProductPropertyChanged);


        private static void ProductPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is MyProductPrice control)
            {
                control.Product = (Product)newValue;
                control.Init2();
            }
        }

        /// <summary>
        /// Drives Init3. Unlike the other sources, it supplies a ready FinalPrice separately from
        /// the original Price.
        /// </summary>
        public static readonly BindableProperty AdvancedSearchProductDtoProperty =
            BindableProperty.Create("AdvancedSearchProductDto", typeof(AdvancedSearchProductDto), typeof(MyProductPrice),
                null, BindingMode.OneWay, null, AdvancedSearchProductDtoPropertyChanged);


        private static void AdvancedSearchProductDtoPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is MyProductPrice control)
            {
                control.AdvancedSearchProductDto = (AdvancedSearchProductDto)newValue;
                control.Init3();
            }
        }



        public MyProductPrice()
        {
            // Creates the named elements LblPriceF, LblPrice and BdvOffPercent that every display
            // method writes to.
            InitializeComponent();
        }

        void Init()
        {
            if (ProductPrice == null) return;

            CheckQuantity();
        }

        /// <summary>
        /// Out-of-stock takes priority over discontinued, so when both flags are set the text reads
        /// "unavailable". Either state grays the final-price label, hides the badge and the
        /// original price, and skips the price calculation.
        /// </summary>
        void CheckQuantity()
        {
            if (ProductPrice == null) return;
            if (ProductPrice.EndInventory)
            {
                LblPriceF.TextColor = Color.Gray;
                LblPriceF.Text = "ناموجود";

                BdvOffPercent.IsVisible = false;
                LblPrice.IsVisible = false;
                return;
            }

            if (ProductPrice.EndBuild)
            {
                LblPriceF.TextColor = Color.Gray;
                // The text means "production stopped".
                LblPriceF.Text = "توقف تولید";

                BdvOffPercent.IsVisible = false;
                LblPrice.IsVisible = false;
                return;
            }

            CheckOffPercent();
        }

        void CheckOffPercent()
        {
            // The badge is shown first and is hidden again only when the computed percentage is
            // not positive.
            BdvOffPercent.IsVisible = true;
            double p = CalcOffPercent();
            if (p > 0)
            {
                // The percent sign comes before the number, so 20 gives "%20".
                BdvOffPercent.BadgeText = $"%{p}";
            }
            else
            {
                BdvOffPercent.IsVisible = false;
            }
        }

        /// <summary>
        /// Sets label text as a side effect and returns the discount percentage. A zero price shows
        /// "free" and returns 100, so the badge reads "%100". A zero discount shows the plain
        /// price, hides LblPrice and returns 0.
        /// </summary>
        double CalcOffPercent()
        {
            //قیمت محصول صفر است
            if (ProductPrice.Money == 0)
            {
                LblPriceF.Text = "رایگان";
                return 100;
            }
            // تخفیفی وجود ندارد
            if (ProductPrice.Off == 0)
            {
                // N0 prints the integer with no decimals and with the current culture's group
                // separators, followed by the currency word toman; 50000 appears as 50,000 in an
                // English culture.
                LblPriceF.Text = $"{ProductPrice.Money:N0} تومان";
                LblPrice.IsVisible = false;
                return 0;
            }

            // For example, Money 50000 and Off 10000 give a final price of 40000. LblPrice then
            // shows 50,000 and the percentage is 20.
            int fPrice = ProductPrice.Money - ProductPrice.Off;
            LblPriceF.Text = $"{fPrice:N0} تومان";

            LblPrice.Text = $"{ProductPrice.Money:N0} تومان";
            LblPrice.IsVisible = true;

            double d1 = Convert.ToDouble(ProductPrice.Off);
            double d2 = Convert.ToDouble(ProductPrice.Money);
            // Math.Round rounds halves to the nearest even number, so 12.5 becomes 12 and 13.5
            // becomes 14.
            return Math.Round((d1 / d2) * 100);
        }


        /// <summary>
        /// Mirrors Init for a bound Product and ignores null.
        /// </summary>
        void Init2()
        {
            if (Product == null) return;

            CheckQuantity2();
        }

        /// <summary>
        /// This method has no null check of its own and relies on Init2 having tested Product
        /// first.
        /// </summary>
        void CheckQuantity2()
        {
            if (Product.EndInventory)
            {
                LblPriceF.TextColor = Color.Gray;
                LblPriceF.Text = "ناموجود";

                BdvOffPercent.IsVisible = false;
                LblPrice.IsVisible = false;
                return;
            }

            if (Product.EndBuild)
            {
                LblPriceF.TextColor = Color.Gray;
                LblPriceF.Text = "توقف تولید";

                BdvOffPercent.IsVisible = false;
                LblPrice.IsVisible = false;
                return;
            }

            CheckOffPercent2();
        }

        void CheckOffPercent2()
        {
            BdvOffPercent.IsVisible = true;
            double p = CalcOffPercent2();
            if (p > 0)
            {
                BdvOffPercent.BadgeText = $"%{p}";
            }
            else
            {
                BdvOffPercent.IsVisible = false;
            }
        }

        /// <summary>
        /// Applies the same rules as CalcOffPercent to Product.Money and Product.Off.
        /// </summary>
        double CalcOffPercent2()
        {
            //قیمت محصول صفر است
            if (Product.Money == 0)
            {
                LblPriceF.Text = "رایگان";
                return 100;
            }
            // تخفیفی وجود ندارد
            if (Product.Off == 0)
            {
                LblPriceF.Text = $"{Product.Money:N0} تومان";
                LblPrice.IsVisible = false;
                return 0;
            }

            int fPrice = Product.Money - Product.Off;
            LblPriceF.Text = $"{fPrice:N0} تومان";

            LblPrice.Text = $"{Product.Money:N0} تومان";
            LblPrice.IsVisible = true;

            double d1 = Convert.ToDouble(Product.Off);
            double d2 = Convert.ToDouble(Product.Money);
            return Math.Round((d1 / d2) * 100);
        }


        /// <summary>
        /// Mirrors Init for the search result and ignores null.
        /// </summary>
        void Init3()
        {
            if (AdvancedSearchProductDto == null) return;

            CheckQuantity3();
        }

        void CheckQuantity3()
        {
            // Both elements are made visible up front, and the stop states hide them again.
            // CalcOffPercent3 never sets LblPrice visibility on its discount path, so LblPrice
            // stays shown because of this step.
            BdvOffPercent.IsVisible = true;
            LblPrice.IsVisible = true;
            if (AdvancedSearchProductDto.EndInventory)
            {
                LblPriceF.TextColor = Color.Gray;
                LblPriceF.Text = "ناموجود";

                BdvOffPercent.IsVisible = false;
                LblPrice.IsVisible = false;
                return;
            }

            if (AdvancedSearchProductDto.EndBuild)
            {
                LblPriceF.TextColor = Color.Gray;
                LblPriceF.Text = "توقف تولید";

                BdvOffPercent.IsVisible = false;
                LblPrice.IsVisible = false;
                return;
            }

            CheckOffPercent3();
        }

        void CheckOffPercent3()
        {
            BdvOffPercent.IsVisible = true;
            double p = CalcOffPercent3();
            if (p > 0)
            {
                BdvOffPercent.BadgeText = $"%{p}";
            }
            else
            {
                BdvOffPercent.IsVisible = false;
                
            }
        }

        /// <summary>
        /// The final price comes straight from FinalPrice, while the percentage is Off divided by
        /// Price. For example, Price 80000, Off 20000 and FinalPrice 60000 give "60,000 toman", an
        /// original price of "80,000 toman" and a percentage of 25.
        /// </summary>
        double CalcOffPercent3()
        {
            //قیمت محصول صفر است
            if (AdvancedSearchProductDto.FinalPrice == 0)
            {
                // A zero FinalPrice counts as free even if Price is not zero.
                LblPriceF.Text = "رایگان";
                return 100;
            }

            // تخفیفی وجود ندارد
            if (AdvancedSearchProductDto.Off == 0)
            {
                LblPriceF.Text = $"{AdvancedSearchProductDto.FinalPrice:N0} تومان";
                LblPrice.IsVisible = false;
                return 0;
            }

            int fPrice = AdvancedSearchProductDto.FinalPrice;
            LblPriceF.Text = $"{fPrice:N0} تومان";

            LblPrice.Text = $"{AdvancedSearchProductDto.Price:N0} تومان";

            double d1 = Convert.ToDouble(AdvancedSearchProductDto.Off);
            double d2 = Convert.ToDouble(AdvancedSearchProductDto.Price);
            return Math.Round((d1 / d2) * 100);
        }

        public int Off
        {
            // The stored object is converted with Convert.ToInt32 rather than cast.
            get => Convert.ToInt32(GetValue(OffProperty));
            set => SetValue(OffProperty, value);
        }


        public bool EndInventory
        {
            get => Convert.ToBoolean(GetValue(EndInventoryProperty));
            set => SetValue(EndInventoryProperty, value);
        }


        public bool EndBuild
        {
            get => Convert.ToBoolean(GetValue(EndBuildProperty));
            set => SetValue(EndBuildProperty, value);
        }


        /// <summary>
        /// Assigning from code raises ProductPricePropertyChanged only when the new value differs
        /// from the stored one.
        /// </summary>
        public ProductPrice ProductPrice
        {
            get => (ProductPrice)GetValue(ProductPriceProperty);
            set => SetValue(ProductPriceProperty, value);
        }


        public Product Product
        {
            get => (Product)GetValue(ProductProperty);
            set => SetValue(ProductProperty, value);
        }

        /// <summary>
        /// Setting this runs Init3, which overwrites whatever the other sources last drew.
        /// </summary>
        public AdvancedSearchProductDto AdvancedSearchProductDto
        {
            get => (AdvancedSearchProductDto)GetValue(AdvancedSearchProductDtoProperty);
            set => SetValue(AdvancedSearchProductDtoProperty, value);
        }
    }
}
