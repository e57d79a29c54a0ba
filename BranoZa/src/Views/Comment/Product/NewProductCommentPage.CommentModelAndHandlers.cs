/*
 * Runs the page where a user writes a review of an awaiting product. The bound CommentModel holds
 * the strengths and weaknesses that the add buttons fill, and the recommendation chosen by three
 * toggle buttons. Saving checks the text and the recommendation, builds an anonymous payload from
 * the controls and the model, then posts it and closes the page on success. The add-image button
 * checks the picked file's size, then opens a cropping page.
 */
using Library.Classes;
using BranoZa.Library;
using BranoZa.Models.ProductComments;
using System;
using System.Linq;
using Syncfusion.ListView.XForms;
using Syncfusion.SfRangeSlider.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment.Product
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewProductCommentPage : ContentPage
    {
        /// <summary>
        /// Form state used as the page's BindingContext. The two point lists are also the list
        /// views' item sources, so adding to them updates the screen.
        /// </summary>
        public class CommentModel
        {
            public ObservableCollectionList StrengthPoints { get; set; }
            public ObservableCollectionList WeaknessPoints { get; set; }
            public string CommentTitle { get; set; }
            public string CommentContent { get; set; }
            public string CommentRate { get; set; }
            /// <summary>
            /// Null means no choice has been made, and it is also the value the "not sure" toggle
            /// sets.
            /// </summary>
            public bool? IsRecommended { get; set; }
            public long AwaitingProductID { get; set; }
            public CommentModel(long awaitingProductId)
            {
                AwaitingProductID = awaitingProductId;
                StrengthPoints = new ObservableCollectionList();
                WeaknessPoints = new ObservableCollectionList();
                // Starts at "0". The save payload reads the rate from the slider, not from this
                // property.
                CommentRate = "0";
            }
        }
        public CommentModel Comment { get; set; }

        public NewProductCommentPage(long awaitingProductId)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            if (Device.RuntimePlatform == Device.iOS)
                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this.On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
            FlowDirection = FlowDirection.RightToLeft;
            Comment = new CommentModel(awaitingProductId);
            BindingContext = Comment;
            // List views grow to fit their rows and neither scroll nor select, so the page's own
            // layout holds the lists.
            LvPositiveItems.AutoFitMode = AutoFitMode.Height;
            LvPositiveItems.IsScrollingEnabled = false;
            LvPositiveItems.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
            LvPositiveItems.ItemsSource = Comment.StrengthPoints;
            LvNegativeItems.AutoFitMode = AutoFitMode.Height;
            LvNegativeItems.IsScrollingEnabled = false;
            LvNegativeItems.SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None;
            LvNegativeItems.ItemsSource = Comment.WeaknessPoints;
        }
        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }
        private void BtnAddPosItem_OnClicked(object sender, EventArgs e)
        {
            // Null and empty input are ignored. Other text is trimmed and stored as an anonymous
            // object whose Text is read back when saving.
            if (TxtPosItem.Text == null) return;
            if (TxtPosItem.Text == "") return;
            Comment.StrengthPoints.Add(new { Text = TxtPosItem.Text.Trim() });
            // Clears the entry so the next point starts empty.
            TxtPosItem.Text = "";

        }
        private void BtnAddNegItem_OnClicked(object sender, EventArgs e)
        {
            if (TxtNegItem.Text == null) return;
            if (TxtNegItem.Text == "") return;
            Comment.WeaknessPoints.Add(new { Text = TxtNegItem.Text.Trim() });
            TxtNegItem.Text = "";
        }
        private async void BtnSaveComment_OnClicked(object sender, EventArgs e)
        {
            // Validation runs in order (null text, empty text, no recommendation), and the first
            // failure shows a short alert and stops.
            if (TxtComment.Text == null)
            {
                DependencyService.Get<IMessage>().ShortAlert("شما می توانید ارسال دیدگاه کنید که متنی را وارد کنید.");
                return;
            } 

            if (TxtComment.Text == "")
            {
                DependencyService.Get<IMessage>().ShortAlert("شما می توانید ارسال دیدگاه کنید که متنی را وارد کنید.");
                return;
            }

            if (Comment.IsRecommended == null)
            {
                DependencyService.Get<IMessage>().ShortAlert("لطفا آیا محصول را توصیه می کنید را مشخص کنید.");
                return;
            }

            var obj = new
            {
                AwaitingProductID = Comment.AwaitingProductID.ToString(),
                CommentTitle = TxtTitle.Text,
                CommentContent = TxtComment.Text.Trim(),
                CommentRate = RangeSlider.Value.ToString(),
                ChkIsRecommended = Comment.IsRecommended.ToString(),
                ChkIsAnonymous = ChkAnonymous.IsChecked.ToString(),
                StrengthPoints = (from item in Comment.StrengthPoints where item != null select item.Text).ToList(),
                WeaknessPoints = (from item in Comment.WeaknessPoints where item != null select item.Text).ToList(),
            };

            var button = sender as VisualElement;
            // Disabling the button blocks repeated sends while the request is awaited. It is
            // enabled again only on failure, because success leaves the page.
            if (button != null) button.IsEnabled = false;
            try
            {
                await App.Api.GetPostResponseByStorageToken(ApiAddress.CommentProductAwaitingNew, obj);
            }
            catch (Exception)
            {
                App.Message.ShortAlert("خطا در ارسال دیدگاه");
                if (button != null) button.IsEnabled = true;
                return;
            }
            App.Message.ShortAlert("دیدگاه شما ثبت شد");
            // Pops only after the success alert, returning to the previous page.
            await Navigation.PopAsync();
        }
        private void BtnRecommend_OnClicked(object sender, EventArgs e)
        {
            // Clicking an already active toggle does nothing. Otherwise the three toggles are made
            // mutually exclusive and IsRecommended is set to match.
            if (BtnRecommend.IsEnableToggle == true) return;
            BtnRecommend.IsEnableToggle = true;
            BtnNotSure.IsEnableToggle = false;
            BtnNotRecommend.IsEnableToggle = false;
            Comment.IsRecommended = true;
        }
        private void BtnNotSure_OnClicked(object sender, EventArgs e)
        {
            if (BtnNotSure.IsEnableToggle == true) return;
            BtnNotSure.IsEnableToggle = true;
            BtnRecommend.IsEnableToggle = false;
            BtnNotRecommend.IsEnableToggle = false;
            // Leaves IsRecommended null, which the save check treats the same as no choice.
            Comment.IsRecommended = null;
        }

        private void BtnNotRecommend_OnClicked(object sender, EventArgs e)
        {
            if (BtnNotRecommend.IsEnableToggle == true) return;
            BtnNotRecommend.IsEnableToggle = true;
            BtnRecommend.IsEnableToggle = false;
            BtnNotSure.IsEnableToggle = false;
            Comment.IsRecommended = false;

        }
        private Lib _lib = new Lib();
        private async void BtnAddImage_OnClicked(object sender, EventArgs e)
        {
            // Awaits a picked media file and uses its stream both for the size check and for the
            // cropping page.
            var data = await _lib.GetMediaFile();
            // 700 * 1024 = 716,800 bytes. A stream of 716,801 bytes is rejected with an alert,
            // while exactly 716,800 is accepted.
            if (data.Stream.Length > 700 * 1024)
            {
                App.Message.ShortAlert("حداکثر حجم فایل 700 کیلوبایت");
                return;
            }
            // A shared static flag is set before the crop page is pushed, so that page can read
            // it.
            Library.Classes.Commons.SetImage =  1;
            await Navigation.PushAsync(new CroperPage(data.Stream));
        }

        protected override void OnAppearing()
        {
        }

    }
}
