/*
 * Builds the full search page in two steps: it loads the page layout from its XAML, then looks up
 * each named element and stores it in a field of the same name so the rest of the class can reach
 * it. It also builds two list row templates in code: a product hint row showing an image and a
 * title, and a category row showing a single text value inside a card. Both templates get their
 * font from GetBoldFont. That method checks the page's own resources first and then the
 * application's, so the page can override the shared bold font.
 */
using BranoZa.Base;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.NewsSearch;
using BranoZa.Models.OrderSearch;
using BranoZa.Models.ShopSearch;
using BranoZa.ViewModels;
using BranoZa.Views.MyPopups;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Cards;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullSearchPage : ContentPage
    {
        private void __InitComponentRuntime()
        {
            // This must run before any FindByName call below, because it builds the element tree
            // and the name scope those lookups search.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(FullSearchPage));
            // Each lookup matches an x:Name in the XAML exactly, so renaming an element there
            // means changing the string here as well.
            TxtSearch = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::BranoZa.MyControls.MyEntryBorderless>((global::Xamarin.Forms.Element)this, "TxtSearch");
            SearchTabView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.TabView.SfTabView>((global::Xamarin.Forms.Element)this, "SearchTabView");
            // The four tabs (product, orders, shops, news) each get the same set of fields: a
            // similar-items list, a recently-searched stack with its delete button and list, a
            // most-searched stack and list, and a category list. Only the orders and shops tabs
            // add a state/city button.
            TabItemProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.TabView.SfTabItem>((global::Xamarin.Forms.Element)this, "TabItemProduct");
            LvSimilarItemProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSimilarItemProduct");
            SklRecentlySearchProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklRecentlySearchProduct");
            BtnDelRecentlySearchProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ImageButton>((global::Xamarin.Forms.Element)this, "BtnDelRecentlySearchProduct");
            LvRecentlySearchProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvRecentlySearchProduct");
            SklMostSearchProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklMostSearchProduct");
            LvMostSearchProduct = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvMostSearchProduct");
            LvSearchProductCat = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSearchProductCat");
            TabItemOrders = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.TabView.SfTabItem>((global::Xamarin.Forms.Element)this, "TabItemOrders");
            BtnStateCityOrder = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>((global::Xamarin.Forms.Element)this, "BtnStateCityOrder");
            LvSimilarItemOrder = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSimilarItemOrder");
            SklRecentlySearchOrder = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklRecentlySearchOrder");
            BtnDelRecentlySearchOrder = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ImageButton>((global::Xamarin.Forms.Element)this, "BtnDelRecentlySearchOrder");
            LvRecentlySearchOrder = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvRecentlySearchOrder");
            SklMostSearchOrder = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklMostSearchOrder");
            LvMostSearchOrder = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvMostSearchOrder");
            LvSearchOrderCat = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSearchOrderCat");
            TabItemShops = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.TabView.SfTabItem>((global::Xamarin.Forms.Element)this, "TabItemShops");
            BtnStateCity = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Button>((global::Xamarin.Forms.Element)this, "BtnStateCity");
            LvSimilarItemShop = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSimilarItemShop");
            SklRecentlySearchShop = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklRecentlySearchShop");
            BtnDelRecentlySearchShop = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ImageButton>((global::Xamarin.Forms.Element)this, "BtnDelRecentlySearchShop");
            LvRecentlySearchShop = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvRecentlySearchShop");
            SklMostSearchShop = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklMostSearchShop");
            LvMostSearchShop = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvMostSearchShop");
            LvSearchShopCat = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSearchShopCat");
            TabItemNews = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.XForms.TabView.SfTabItem>((global::Xamarin.Forms.Element)this, "TabItemNews");
            LvSimilarItemNews = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSimilarItemNews");
            SklRecentlySearchNews = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklRecentlySearchNews");
            BtnDelRecentlySearchNews = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ImageButton>((global::Xamarin.Forms.Element)this, "BtnDelRecentlySearchNews");
            LvRecentlySearchNews = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvRecentlySearchNews");
            SklMostSearchNews = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>((global::Xamarin.Forms.Element)this, "SklMostSearchNews");
            LvMostSearchNews = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvMostSearchNews");
            LvSearchNewsCat = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>((global::Xamarin.Forms.Element)this, "LvSearchNewsCat");
        }

        private string GetBoldFont()
        {
            // The page dictionary wins when it has the key, so a page-level "BoldFont" overrides
            // the application-wide one.
            if (Resources != null && Resources.TryGetValue("BoldFont", out var pageValue))
                return (string)pageValue;
            // The application dictionary's indexer throws if "BoldFont" is absent there too. The
            // cast throws if the stored value is not a string.
            return (string)Application.Current.Resources["BoldFont"];
        }

        // Product hint row: image with a two-line title
        private DataTemplate CreateProductHintTemplate()
        {
            // The factory runs once for each cell the list creates, so every row gets its own
            // controls and calls GetBoldFont again.
            return new DataTemplate(() =>
            {
                // The same placeholder image covers both the loading state and a failed load. The
                // fixed 50 by 70 size keeps rows the same height whether or not an image arrives.
                var image = new CachedImage
                {
                    ErrorPlaceholder = "noImage.png",
                    HeightRequest = 70d,
                    LoadingPlaceholder = "noImage.png",
                    WidthRequest = 50d
                };
                // The nameof paths follow the DTO's property names, so renaming Image or Title
                // there causes a compile error instead of a binding that silently shows nothing.
                image.SetBinding(CachedImage.SourceProperty, new Binding(nameof(SearchProductHintItemDto.Image)));

                // Long titles wrap to at most two lines and are cut off after that, which keeps
                // the row height bounded.
                var title = new Label
                {
                    FontFamily = GetBoldFont(),
                    MaxLines = 2,
                    TextColor = Color.Black
                };
                title.SetBinding(Label.TextProperty, new Binding(nameof(SearchProductHintItemDto.Title)));

                // Children are added in order, so the image sits on the left and the title to its
                // right.
                var row = new StackLayout { Orientation = StackOrientation.Horizontal };
                row.Children.Add(image);
                row.Children.Add(title);

                // The horizontal stack becomes the root view of each list row.
                return new ViewCell { View = row };
            });
        }

        // Search category row: the item text inside a flat card
        private DataTemplate CreateSearchCategoryTemplate()
        {
            return new DataTemplate(() =>
            {
                var text = new Label
                {
                    FontFamily = GetBoldFont(),
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The path "." binds to the whole item instead of one of its properties. A
                // category item that is the string "Shoes" is therefore shown as "Shoes".
                text.SetBinding(Label.TextProperty, new Binding("."));

                // Thickness(7, 0) gives 7 units of padding on the left and right and none on the
                // top and bottom. With HasShadow off, the card is drawn flat.
                var card = new SfCardView
                {
                    Padding = new Thickness(7d, 0d),
                    HasShadow = false
                };
                // Both the background and the content are set through the card's bindable
                // properties, placing the bound label inside a light grey card.
                card.SetValue(SfCardView.BackgroundColorProperty, Color.WhiteSmoke);
                card.SetValue(SfCardView.ContentProperty, text);

                return new ViewCell { View = card };
            });
        }
    }
}
