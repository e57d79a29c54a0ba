/*
 * Shows the user's list of items still awaiting a comment and opens the comment form for one of
 * them. Each time the page appears, GetYourOpinions shows a loader and asks CommentListViewModel
 * for the awaiting items. It then either binds them to AwaitingCommentList or swaps in the no-data
 * or no-connection placeholders through ShowDataNotFound. CreateAwaitingCommentCell builds a row
 * in code whose clickable label carries the item's FactorItemId in AutomationId.
 * CreateNewComment_OnClicked reads that id back to push PostShopCommentPage.
 */
using System;
using System.Threading.Tasks;
using BranoZa.Constants;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.ProductComments;
using BranoZa.Services;
using BranoZa.ViewModels;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCommentsPage : ContentPage
    {
        public MyCommentsPage()
        {
            InitializeComponent();
            // Runs once at construction, so the offline placeholder can already be showing before
            // the first load in OnAppearing.
            CheckInternet();
        }

        /// <summary>
        /// Only ever turns the offline placeholder on; when a connection exists it leaves all
        /// placeholder visibility as it was.
        /// </summary>
        private void CheckInternet()
        {
            if (!ConnectionServices.CheckConnection())
            {
                ShowDataNotFound("NotConnected");
            }
        }

        /// <summary>
        /// The no-connection pair and the no-data pair are kept mutually exclusive: showing one
        /// hides the other. Any name other than the two handled ones changes nothing.
        /// </summary>
        private void ShowDataNotFound(string controlName)
        {
            switch (controlName)
            {
                case "NotConnected":
                    NoNet_FirstOf.IsVisible = true;
                    NoNet_Second.IsVisible = true;

                    NoData_FirstOf.IsVisible = false;
                    NoData_Second.IsVisible = false;

                    return;
                case "NoData":
                    NoData_FirstOf.IsVisible = true;
                    NoData_Second.IsVisible = true;

                    NoNet_FirstOf.IsVisible = false;
                    NoNet_Second.IsVisible = false;
                    return;
            }
        }

        /// <summary>
        /// Runs on every appearance, including when returning from the comment page, so the list is
        /// reloaded each time.
        /// </summary>
        protected override void OnAppearing()
        {
            NavigationPage.SetHasNavigationBar(this, true);
            NavigationPage.SetHasBackButton(this, true);
            // The task is not awaited, so OnAppearing returns at once while loading continues on
            // the UI context.
            GetYourOpinions().ConfigureAwait(true);
        }

        /// <summary>
        /// Every branch hides the loader before finishing: the early returns call
        /// FormLoader_Disable themselves, and the bind and empty-list paths reach the final call.
        /// </summary>
        private async Task GetYourOpinions()
        {
            FormLoader_Enable();

            var viewModel = new CommentListViewModel();
            // Fills AwaitingCommentViews on the same view model instance, which is read right
            // after.
            await viewModel.GetAwaitingCommentListViewModel();

            if (viewModel != null)
            {
                // A null list is handled like a failed fetch: the connection is rechecked instead
                // of showing the no-data message.
                if (viewModel.AwaitingCommentViews != null)
                {
                    // An empty list, for example Count 0, shows the no-data placeholder and leaves
                    // ItemsSource unchanged.
                    if (viewModel.AwaitingCommentViews.Count > 0)
                    {
                        AwaitingCommentList.ItemsSource = viewModel.AwaitingCommentViews;
                    }
                    else
                    {
                        ShowDataNotFound("NoData");
                    }
                }
                else
                {
                    // If the device is online, no placeholder is switched on here.
                    CheckInternet();

                    FormLoader_Disable();
                    return;
                }
            }
            else
            {
                FormLoader_Disable();
                ShowDataNotFound("NoData");

                NotifyService.Notify(AppResource.DataNotFoundError);

                return;
            }

            FormLoader_Disable();
        }

        /// <summary>
        /// Builds one list row. The binding paths Image, Title, ShopName, PropList and FactorItemId
        /// resolve against the row's item as BindingContext. The result is a ViewCell, suitable as
        /// a DataTemplate factory.
        /// </summary>
        private object CreateAwaitingCommentCell()
        {
            var productImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 100,
                WidthRequest = 100
            };
            productImage.SetBinding(CachedImage.SourceProperty, "Image");
            productImage.GestureRecognizers.Add(new TapGestureRecognizer { NumberOfTapsRequired = 1 });

            var titleLabel = new Label
            {
                Padding = new Thickness(2),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HeightRequest = 50,
                HorizontalTextAlignment = TextAlignment.Start,
                MaxLines = 2,
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center
            };
            // Dynamic resources resolve the font by key from the app resources and follow later
            // changes to that resource.
            titleLabel.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
            titleLabel.SetBinding(Label.TextProperty, "Title");

            var shopIconLabel = new Label
            {
                Padding = new Thickness(2, 0),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.Start,
                Text = "\uF54F",
                TextColor = Color.Gray
            };
            shopIconLabel.SetDynamicResource(Label.FontFamilyProperty, "AwasomeRegular");

            var shopNameLabel = new Label
            {
                Padding = new Thickness(2, 0),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Color.Gray
            };
            shopNameLabel.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
            shopNameLabel.SetBinding(Label.TextProperty, "ShopName");

            var shopLayout = new StackLayout
            {
                Margin = new Thickness(2, 5, 2, 0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };
            shopLayout.Children.Add(shopIconLabel);
            shopLayout.Children.Add(shopNameLabel);

            // A nested list for each row, bound to the item's PropList. Its rows come from
            // CreatePropListItemCell, and DynamicHeight sizes each row to its content.
            var propList = new Syncfusion.ListView.XForms.SfListView
            {
                AutoFitMode = Syncfusion.ListView.XForms.AutoFitMode.DynamicHeight,
                HeightRequest = 70,
                IsScrollBarVisible = false,
                ItemSpacing = new Thickness(5),
                Orientation = Syncfusion.ListView.XForms.Orientation.Vertical,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ItemTemplate = new DataTemplate(CreatePropListItemCell)
            };
            propList.SetBinding(Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "PropList");

            var createCommentLabel = new MyControls.MyClickableLabel
            {
                Padding = new Thickness(2),
                FontSize = 14,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Text = "ثبت دیدگاه >",
                TextColor = Color.Blue
            };
            // The item id travels through AutomationId because the click handler receives only the
            // label as sender.
            createCommentLabel.SetBinding(Element.AutomationIdProperty, "FactorItemId");
            // Each created row subscribes this handler on its own label.
            createCommentLabel.Clicked += CreateNewComment_OnClicked;
            createCommentLabel.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");

            var detailsLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            detailsLayout.Children.Add(titleLabel);
            detailsLayout.Children.Add(shopLayout);
            detailsLayout.Children.Add(propList);
            detailsLayout.Children.Add(createCommentLabel);

            var itemLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            itemLayout.Children.Add(productImage);
            itemLayout.Children.Add(detailsLayout);

            var separator = new BoxView
            {
                HeightRequest = 1,
                Color = Color.WhiteSmoke
            };

            var cellLayout = new StackLayout();
            cellLayout.Children.Add(itemLayout);
            cellLayout.Children.Add(separator);

            return new ViewCell
            {
                View = cellLayout
            };
        }

        /// <summary>
        /// The async void signature fits the event; any exception from the cast, the id conversion
        /// or navigation ends in the empty catch.
        /// </summary>
        public async void CreateNewComment_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Checked before navigating, so an offline tap only shows a notice and stays on
                // this page.
                if (!ConnectionServices.CheckConnection())
                {
                    NotifyService.Notify(AppResource.NoNetConnection);
                    return;
                }

                var clickedCommentItem = sender as MyControls.MyClickableLabel;

                // Converts the bound AutomationId string back to the FactorItemId number.
                var itemId = clickedCommentItem.AutomationId.ToIntOrDefault();

                var postCommentView = new PostCommentView
                {
                    FactorItemId = itemId
                };

                // Pushes onto the current navigation stack, so going back returns here and
                // OnAppearing reloads the list.
                await Navigation.PushAsync(new PostShopCommentPage(postCommentView));
            }
            catch
            {
                // ignored
            }
        }
    }
}
