/*
 * Exposes four labels declared in the control's XAML (LblTitle, LblTitleImage, LblImage, LblValue)
 * as settable properties for a product-property row. Each property keeps no state of its own: it
 * reads and writes the Text, TextColor, FontSize or IsVisible of one label. These are plain CLR
 * properties rather than BindableProperty fields, so XAML can assign literal values to them but a
 * Binding cannot target them.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProductProperty : ContentView
    {
        public MyProductProperty()
        {
            // InitializeComponent creates the named label fields from the XAML; every property
            // below dereferences one of them, so it must run before any property is read or set.
            InitializeComponent();
        }

        public string Title
        {
            get
            {
                return LblTitle.Text;
            }
            set
            {
                LblTitle.Text = value;
            }
         }
        /// <summary>
        /// Only LblTitle's visibility changes; the title image, image and value labels stay as they
        /// are.
        /// </summary>
        public bool TitleIsVisible
        {
            get
            {
                return LblTitle.IsVisible;
            }
            set
            {
                LblTitle.IsVisible = value;
            }
        }

        public string TitleImage
        {
            get
            {
                return LblTitleImage.Text;
            }
            set
            {
                LblTitleImage.Text = value;
            }
        }
        public Color TitleImageColor
        {
            get
            {
                return LblTitleImage.TextColor;
            }
            set
            {
                LblTitleImage.TextColor = value;
            }
        }
        public double TitleImageSize
        {
            get
            {
                return LblTitleImage.FontSize;
            }
            set
            {
                LblTitleImage.FontSize = value;
            }
        }

        public string Image
        {
            get
            {
                return LblImage.Text;
            }
            set
            {
                LblImage.Text = value;
            }
        }
        public Color ImageColor
        {
            get
            {
                return LblImage.TextColor;
            }
            set
            {
                LblImage.TextColor = value;
            }
        }
        public double ImageSize
        {
            get
            {
                return LblImage.FontSize;
            }
            set
            {
                LblImage.FontSize = value;
            }
        }

        /// <summary>
        /// The value is passed straight to LblValue.Text with no formatting, so null or empty text
        /// simply shows a blank label.
        /// </summary>
        public string PropertyVal
        {
            get
            {

                return  LblValue.Text; 
            }
            set
            {
                LblValue.Text = value;               
            }
        }
        public Color PropertyValColor
        {
            get
            {
                return LblValue.TextColor;
            }
            set
            {
                LblValue.TextColor = value;
            }
        }
        public double PropertyValSize
        {
            get
            {
                return LblValue.FontSize;
            }
            set
            {
                LblValue.FontSize = value;
            }
        }
    }
}
