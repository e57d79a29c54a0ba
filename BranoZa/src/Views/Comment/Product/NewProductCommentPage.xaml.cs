/*
 * Collects a buyer's comment on a product and submits it. The page takes an AwaitingCommentView as
 * its BindingContext; the user sets a score, picks one of three recommendation buttons, writes
 * text and builds lists of positive and negative points. On save, CheckData validates the inputs
 * and the page builds a ProductCommentTransNew from the controls, the two lists and the bound
 * view's FactorItemId. It then sends the object through App.ServiceManager, toasts the returned
 * messages and closes the page only when the result reports success.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.ProductComments;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewProductCommentPage : ContentPage
    {
        /// <summary>
        /// Both collections are the list views' ItemsSource, so Add and Remove here update the UI
        /// directly; on save they are copied with ToList.
        /// </summary>
        public ObservableCollection<string> NegativeItems = new ObservableCollection<string>();
        public ObservableCollection<string> PositiveItems = new ObservableCollection<string>();

        public NewProductCommentPage(AwaitingCommentView awaitingCommentView)
        {
            InitializeComponent();

            // The save handler reads FactorItemId back from this binding context.
            BindingContext = awaitingCommentView;

           
            LvPositiveItems.ItemsSource = PositiveItems;
            LvNegativeItems.ItemsSource = NegativeItems;
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// Each of the three recommendation handlers clears the other two buttons, so the choices
        /// behave as a single pick that GetPromoterState reads.
        /// </summary>
        private void BtnNotRecommend_OnClicked(object sender, EventArgs e)
        {
            BtnRecommend.ClearSelection();
            BtnNotSure.ClearSelection();
        }

        private void BtnNotSure_OnClicked(object sender, EventArgs e)
        {
            BtnRecommend.ClearSelection();
            BtnNotRecommend.ClearSelection();
        }

        private void BtnRecommend_OnClicked(object sender, EventArgs e)
        {
            BtnNotSure.ClearSelection();
            BtnNotRecommend.ClearSelection();
        }

        private async void BtnSaveComment_OnClicked(object sender, EventArgs e)
        {
            //check data
            if (CheckData()) return;

            //retrieve data
            var awaitingCommentView = BindingContext as AwaitingCommentView;
            // If the binding context is not an AwaitingCommentView, saving does nothing and shows
            // no message.
            if (awaitingCommentView == null) return;


            //save
            var productCommentTrans = new ProductCommentTransNew
            {
                PromoterState = GetPromoterState(),
                FactorItemId = awaitingCommentView.FactorItemId,
                PositiveItems = PositiveItems.ToList(),
                NegativeItems = NegativeItems.ToList(),
                Anonymous = ChkAnonymous.IsChecked.GetValueOrDefault(),
                AuthorizeCall = AppUtility.GetAuthorizeCall(),
                Comment = TxtComment.Text,
                Image = null,
                Score = (float) RangeSlider.Value,
                Title = TxtTitle.Text,
                Video = null
            };

            var dialogs = AppUtility.GetDialog();
            var loading = new MyLoading();
            loading.Show(); 
            var res = await App.ServiceManager.SetProductCommentNewAsync(productCommentTrans);
            loading.Dismiss();
            // A null result returns without a toast, leaving the page open and the entered data
            // intact.
            if (res==null)
                return;

            dialogs.Toast(res.Messages);
            // On a false Status the messages are still shown but the page stays open so the user
            // can edit and retry.
            if (res.Status)
                AppUtility.PopPage(this);


        }

        /// <summary>
        /// Returns true when the data is invalid. The checks run in a fixed order and only the
        /// first failure is toasted; for example, a score of 0 with no text shows just the score
        /// message.
        /// </summary>
        private bool CheckData()
        {
            if (RangeSlider.Value <= 0)
            {
                AppUtility.Toast("لطفا امتیاز خود به این محصول را مشخص کنید");
                return true;
            }

            // Save only calls GetPromoterState after this check passes, so GetPromoterState finds
            // a selected button when reached from save.
            if (!BtnNotRecommend.IsSelected && !BtnNotSure.IsSelected && !BtnRecommend.IsSelected)
            {
                AppUtility.Toast("انتخاب نوع توصیه به دیگران الزامی می باشد");
                return true;
            }

            if (string.IsNullOrWhiteSpace(TxtComment.Text))
            {
                AppUtility.Toast("متن نظر الزامی می باشد");
                return true;
            }

           

            return false;
        }

        /// <summary>
        /// The buttons are checked in a fixed order, so if more than one were selected,
        /// DoNotRecommend would win over NotSure, and NotSure over Recommend.
        /// </summary>
        private ProductCommentPromoterState GetPromoterState()
        {
            if (BtnNotRecommend.IsSelected)
                return ProductCommentPromoterState.DoNotRecommend;
            if (BtnNotSure.IsSelected)
                return ProductCommentPromoterState.NotSure;
            if (BtnRecommend.IsSelected)
                return ProductCommentPromoterState.Recommend;

            throw  new Exception("Value Not Valid");
        }

        private void BtnAddPosItem_OnClicked(object sender, EventArgs e)
        {
            // Empty or whitespace-only entries are ignored, but accepted text is added untrimmed.
            if (string.IsNullOrWhiteSpace(TxtPosItem.Text))
            { 
                return;
            }

            PositiveItems.Add(TxtPosItem.Text);
            TxtPosItem.Text = "";
            // Clearing and refocusing the entry lets the user type the next item straight away.
            TxtPosItem.Focus();
        }

        private void BtnAddNegItem_OnClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TxtNegItem.Text))
            {
                return;
            }

            NegativeItems.Add(TxtNegItem.Text);
            TxtNegItem.Text = "";
            TxtNegItem.Focus();
        }

        private void BtnDelNegItem_OnClicked(object sender, EventArgs e)
        {
            // The delete button's AutomationId carries the item text, which is used as the key for
            // removal.
            var txtDescription = AppUtility.GetAutomationId<string>(sender);
            // Remove deletes only the first equal string, so with duplicate items one click
            // removes one copy; if nothing matches, nothing changes.
            NegativeItems.Remove(txtDescription);
        }

        private void BtnDelPosItem_OnClicked(object sender, EventArgs e)
        {
            var txtDescription = AppUtility.GetAutomationId<string>(sender);
            PositiveItems.Remove(txtDescription);
        }

        private void BtnAddImage_OnClicked(object sender, EventArgs e)
        {
        }
    }
}
