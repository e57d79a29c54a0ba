/*
 * Supplies the row template for the positive-items list, built in code instead of markup. The
 * constructor loads the page markup and then assigns the template. Each row created from it shows
 * a green plus sign, the item's text and a red delete button. Fonts come from GetResource, which
 * searches the page's resources before the application's.
 */
using System.Runtime.Serialization.Json;
using System.Timers;
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.MyControls;
using BranoZa.Services;
using BranoZa.Services.Account;
using BranoZa.Services.Comment;
using BranoZa.Services.OfflineData;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Newtonsoft.Json;
using BranoZa.Models.Account;
using BranoZa.Models.BasketTypes;
using BranoZa.Models.General;
using BranoZa.Models.ProductComments;
using BranoZa.Views.AppFeatures;
using BranoZa.Views.popup;
using Rg.Plugins.Popup.Extensions;
using BranoZa.Views.Basket;
using Syncfusion.ListView.XForms;
using BranoZa.MyControls.Buttons;
using Syncfusion.SfRangeSlider.XForms;

namespace BranoZa.Views.Comment.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewProductCommentPage : ContentPage
    {
        public NewProductCommentPage()
        {
            // This must run first, because LvPositiveItems is created by the loaded markup and is
            // null until then.
            InitializeComponent();
            LvPositiveItems.ItemTemplate = CreatePositiveItemTemplate();
        }

        private DataTemplate CreatePositiveItemTemplate()
        {
            // The factory runs for each cell the list creates, so every row gets its own label and
            // button instances.
            return new DataTemplate(() =>
            {
                var plusLabel = new Label
                {
                    FontSize = 20,
                    Text = "+",
                    TextColor = Color.Green
                };

                var itemLabel = new Label
                {
                    FontFamily = (string)GetResource("NormalFont"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center
                };
                // The "." path binds to the whole item object rather than to one of its
                // properties.
                itemLabel.SetBinding(Label.TextProperty, ".");

                var deleteButton = new ImageButton
                {
                    Padding = new Thickness(5),
                    BackgroundColor = Color.White,
                    Source = new FontImageSource
                    {
                        FontFamily = (string)GetResource("AwasomeRegular"),
                        Glyph = "\uF014",
                        Color = Color.Red,
                        Size = 15
                    },
                    WidthRequest = 30
                };
                // The button's AutomationId is bound to the row's item, which gives the one click
                // handler shared by all rows a value specific to each row.
                deleteButton.SetBinding(AutomationIdProperty, ".");
                deleteButton.Clicked += BtnDelPosItem_OnClicked;

                var layout = new StackLayout
                {
                    Margin = new Thickness(30, 5),
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 5
                };
                layout.Children.Add(plusLabel);
                layout.Children.Add(itemLabel);
                layout.Children.Add(deleteButton);

                return new ViewCell { View = layout };
            });
        }

        private object GetResource(string key)
        {
            // Page-level entries win over application-level ones with the same key. A key missing
            // from both yields null, and the string casts above pass that null through as the font
            // family.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;
            return null;
        }
    }
}
