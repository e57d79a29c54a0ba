/*
 * Lets a user view and submit a comment on an order: an overall score, a title, a text and a score
 * for each product. The constructor starts an async load of the saved comment, which fills the
 * controls through PrepareData and, if the comment is read-only, locks them. Moving the slider
 * copies its value into every product's score. Saving validates the input, builds an
 * OrderCommentTrans from the controls and the product list, and closes the page when the service
 * reports success.
 */
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.OrderComments;
using BranoZa.Models.ProductComments;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewOrderCommentPage : ContentPage
    {
        public NewOrderCommentPage(AwaitingCommentView awaitingCommentView)
        {
            InitializeComponent();
            BindingContext = awaitingCommentView;
            // This async void call is not awaited, so the page opens empty and the controls fill
            // in once the service answers.
            LoadOrderFactorItems(awaitingCommentView);
        }

        private async void LoadOrderFactorItems(AwaitingCommentView awaitingCommentView)
        {
            var authorizeCall = AppUtility.GetAuthorizeCall();
            var loading = new MyLoading();
            loading.Show();
            var result = await App.ServiceManager.GetOrderCommentWithFactor(awaitingCommentView.FactorItemId, authorizeCall);
            loading.Dismiss();
            // A null response leaves the page open with empty fields and shows no message.
            if (result == null)
                return;


            if (result.Result == true)
            {
                // On success, the comment's JSON comes back in ErrorList rather than in a separate
                // field.
                var orderComment = Newtonsoft.Json.JsonConvert.DeserializeObject<OrderCommentFactorView>(result.ErrorList);
                PrepareData(orderComment);
            }
            else
            {
                AppUtility.Toast(result.ErrorList);
                // On failure, the service's message is shown and the page closes.
                AppUtility.PopPage(this);
            }
        }

        private void PrepareData(OrderCommentFactorView orderComment)
        {
            RangeSlider.Value = orderComment.ShopScore;
            TxtComment.Text = orderComment.Comment;
            TxtTitle.Text = orderComment.Title;

            if (orderComment.IsReadOnly)
            {
                BtnSaveComment.IsVisible = false;
                RangeSlider.IsEnabled = false;
                TxtComment.IsEnabled = false;
                TxtTitle.IsEnabled = false;
                LvOrderItems.IsEnabled = false;
            }

            // GetRatingList and the slider handler cast ItemsSource back to this exact collection
            // type, so it must stay an ObservableCollection of OrderCommentFactorDetailView.
            LvOrderItems.ItemsSource = new ObservableCollection<OrderCommentFactorDetailView>(orderComment.ProductRates);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private async void BtnSaveComment_OnClicked(object sender, EventArgs e)
        {
            // CheckData returns true when the input is invalid, so true here stops the save.
            if (CheckData())
                return;

            if (!(BindingContext is AwaitingCommentView commentDetail))
                return;

            // Score truncates the slider value, so 3.7 is sent as 3. An unset anonymous box counts
            // as false, and no image is sent.
            var newComment = new OrderCommentTrans()
            {
                FactorOrderId = commentDetail.FactorItemId,
                Anonymous = ChkAnonymous.IsChecked ?? false,
                AuthorizeCall = AppUtility.GetAuthorizeCall(),
                Comment = TxtComment.Text,
                Image = null,
                Score = (int)RangeSlider.Value,
                Title = TxtTitle.Text,
                ProductRates = GetRatingList()
            };
            var dialogs = AppUtility.GetDialog();
            var loading = new MyLoading();
            loading.Show();
            var result = await App.ServiceManager.SetOrderCommentAsync(newComment);
            loading.Dismiss();
            if (result == null)
                return;


            // The service's message is toasted on both success and failure, but the page only
            // closes when Result is true.
            dialogs.Toast(result.ErrorList);
            if (result.Result == true)
                AppUtility.PopPage(this);
        }

        private List<Tuple<int, int>> GetRatingList()
        {

            // Returns an empty list if the list was never filled because loading failed or returned null;
            // otherwise sends one (Id, Score) pair per product, in list order.
            var items = (ObservableCollection<OrderCommentFactorDetailView>)LvOrderItems.ItemsSource;
            if (items == null)
                return new List<Tuple<int, int>>();
            return items.Select(factorDetailView => new Tuple<int, int>(factorDetailView.Id, factorDetailView.Score)).ToList();
        }

        private bool CheckData()
        {

            // A zero or negative overall score is rejected. The title is never checked.
            if (RangeSlider.Value <= 0)
            {
                AppUtility.Toast("لطفا امتیاز خود به این محصول را مشخص کنید");
                return true;
            }

            if (string.IsNullOrWhiteSpace(TxtComment.Text))
            {
                AppUtility.Toast("متن نظر الزامی می باشد");
                return true;
            }



            return false;
        }

        private void BtnAddImage_OnClicked(object sender, EventArgs e)
        {

        }

        private void RangeSlider_OnValueChanging(object sender, Syncfusion.SfRangeSlider.XForms.ValueEventArgs e)
        {
            var items = (ObservableCollection<OrderCommentFactorDetailView>)LvOrderItems.ItemsSource;
            if (items == null)
                return;

            foreach (var item in items)
                item.Score = Convert.ToInt32(e.Value);


            // Clearing and re-setting ItemsSource, then calling RefreshView, makes the list
            // re-bind its rows so the new scores appear.
            LvOrderItems.ItemsSource = null;
            LvOrderItems.ItemsSource = items;
            LvOrderItems.RefreshView();
        }
    }
}
