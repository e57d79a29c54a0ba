/*
 * Shows two payment lists, one built with isOk true and one with false, each fed by its own view
 * model and backed by a no-data panel. When a view model finishes loading, it switches its list
 * and panel based on the row count. Each row is built in code as a card of title and value label
 * pairs, bound to the item's properties. The buttons open the chat URL, go back, or swap this page
 * for the payment page.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels.OnlinePayment;
using Microsoft.AppCenter.Crashes;
using Syncfusion.XForms.Cards;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.OnlinePayment {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOnlinePaymentPage : ContentPage {
        /// <summary>
        /// The constructor reads these right after InitializeComponent, so they must hold their
        /// views by then.
        /// </summary>
        private Syncfusion.ListView.XForms.SfListView LvMyPaymentListOk, LvMyPaymentListNotOk;
        private StackLayout SklNoDataOk, SklNoDataNotOk;

        public MyOnlinePaymentPage() {
            InitializeComponent();
            // Each list gets its own view model and panel, so a load on one tab never hides or
            // shows the other tab's views.
            LvMyPaymentListOk.BindingContext = PaymentVm(true, LvMyPaymentListOk, SklNoDataOk);
            LvMyPaymentListNotOk.BindingContext = PaymentVm(false, LvMyPaymentListNotOk, SklNoDataNotOk);
        }

        /// <summary>
        /// A tab's list, which gives way to its no-data panel while it is empty.
        /// </summary>
        private static MyOnlinePaymentViewModel PaymentVm(bool isOk, View list, View noData) {
            var vm = new MyOnlinePaymentViewModel(isOk);
            // The inner assignment sets the list's visibility and yields that value, and the panel
            // gets its negation, so exactly one of them shows. With 0 rows the panel shows, and
            // with 3 rows the list shows.
            vm.LoadCompleted += (_, e) => noData.IsVisible = !(list.IsVisible = e.TotalLoadedRowCount > 0);
            return vm;
        }

        private async void BtnSupportChat_OnClicked(object sender, EventArgs e) {
            // A null, empty or blank setting does nothing at all.
            if (!string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl)) await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e) {
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// The payment page takes this page's place, as OnlinePaymentPage does the other way round.
        /// </summary>
        private void BtnOpenOnlinePay_OnClicked(object sender, EventArgs e) {
            // The payment page is inserted first, while this page is still on the stack to anchor
            // it, and only then is this page popped. The stack ends up with the payment page where
            // this page was.
            Navigation.InsertPageBefore(new OnlinePaymentPage(null), this);
            AppUtility.PopPage(this);
        }

        /// <summary>
        /// Both tabs show the same payment card.
        /// </summary>
        private sealed class OkPaymentItemTemplate {
            internal MyOnlinePaymentPage root;
            /// <summary>
            /// Each call builds a fresh cell, so rows never share views.
            /// </summary>
            internal object LoadDataTemplate() => CreatePaymentCell();
        }

        private sealed class NotOkPaymentItemTemplate {
            internal MyOnlinePaymentPage root;
            internal object LoadDataTemplate() => CreatePaymentCell();
        }

        /// <summary>
        /// The resource must exist and be an OnPlatform&lt;string&gt;, and the cast picks the
        /// current platform's value.
        /// </summary>
        private static string BoldFont => (string)(OnPlatform<string>)Application.Current.Resources["BoldFont"];

        private static ViewCell CreatePaymentCell() {
            var content = new StackLayout {
                Padding = new Thickness(20, 0),
                Orientation = StackOrientation.Vertical,
                Spacing = 3
            };

            var recipientRow = CreateRow("دریافت کننده", "ShopName");
            recipientRow.Margin = new Thickness(0, 5, 0, 0);
            // Every child is a Label, because CreateRow adds only labels.
            foreach (var child in recipientRow.Children)
                ((Label)child).TextColor = Color.Black;
            content.Children.Add(recipientRow);
            content.Children.Add(CreateSeparator());

            content.Children.Add(CreateRow("زمان", "InsertDateTime"));
            content.Children.Add(CreateSeparator());

            // The N0 format groups digits and drops decimals, and the number is followed by the
            // unit word.
            content.Children.Add(CreateRow("مبلغ", "Amount", "{0:N0} تومان"));
            content.Children.Add(CreateSeparator());

            var statusRow = CreateRow("وضعیت تراکنش", "StatusName");
            // Index 1 is the value label, after the title at index 0, so only the value takes the
            // item's colour.
            statusRow.Children[1].SetBinding(Label.TextColorProperty, new Binding("StatusColor"));
            content.Children.Add(statusRow);
            content.Children.Add(CreateSeparator());

            content.Children.Add(CreateRow("کد رهگیری", "SaleRefId"));
            content.Children.Add(CreateSeparator());

            content.Children.Add(CreateRow("توضیحات", "Comment"));
            content.Children.Add(CreateSeparator());

            var card = new SfCardView {
                BackgroundColor = Color.White,
                CornerRadius = new Thickness(0),
                FlowDirection = FlowDirection.RightToLeft,
                HasShadow = false,
                Content = content
            };

            return new ViewCell { View = card };
        }

        private static StackLayout CreateRow(string title, string path, string stringFormat = null) {
            var row = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                Spacing = 0
            };

            var titleLabel = new Label {
                FontFamily = BoldFont,
                Text = title
            };
            row.Children.Add(titleLabel);

            var valueLabel = new Label {
                FontFamily = BoldFont,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End
            };
            valueLabel.SetBinding(Label.TextProperty, new Binding(path, stringFormat: stringFormat));
            row.Children.Add(valueLabel);

            return row;
        }

        private static BoxView CreateSeparator() {
            return new BoxView {
                HeightRequest = 1,
                Color = Color.WhiteSmoke
            };
        }
    }
}
