/*
 * Builds the order page's shop-settings form as a vertical stack of controls whose bindings read
 * from, and mostly write back to, the page's binding context. No BindingContext is set here, so
 * every binding resolves against whatever context the returned view inherits once it is placed in
 * the page.
 */
using BranoZa.Models;
using BranoZa.ViewModels;
using System.ComponentModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    public partial class OrderShopInfoPage : ContentPage
    {
        private View CreateShopSettingLayout()
        {
            var addressEntry = new Entry();
            // A plain string path, unlike the nameof bindings below, so renaming Shop or Address
            // is not caught at compile time and the binding just stays empty.
            addressEntry.SetBinding(Entry.TextProperty, "Shop.Address", BindingMode.TwoWay);

            var deliveryFeeLabel = new Label();
            // nameof only supplies the property name; the binding is resolved by name at runtime,
            // not against the ShopSettingView type.
            deliveryFeeLabel.SetBinding(Label.TextProperty, nameof(ShopSettingView.DeliveryFeeText));

            var minOrderLabel = new Label();
            minOrderLabel.SetBinding(Label.TextProperty, nameof(ShopSettingView.MinOrderText));

            var onlinePayCheckBox = new CheckBox();
            onlinePayCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(ShopSettingView.OnlinePay), BindingMode.TwoWay);

            var cashPayCheckBox = new CheckBox();
            cashPayCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(ShopSettingView.CashPay), BindingMode.TwoWay);

            var shopDeliveryCheckBox = new CheckBox();
            shopDeliveryCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(ShopSettingView.ShopDelivery), BindingMode.TwoWay);

            var platformDeliveryCheckBox = new CheckBox();
            platformDeliveryCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(ShopSettingView.BelnerixDelivery), BindingMode.TwoWay);

            var nonDeliveryCheckBox = new CheckBox();
            // The delivery boxes toggle separate properties; nothing here makes them exclusive.
            nonDeliveryCheckBox.SetBinding(CheckBox.IsCheckedProperty, nameof(ShopSettingView.NonDelivery), BindingMode.TwoWay);

            var contentEditor = new Editor();
            contentEditor.SetBinding(Editor.TextProperty, "Shop.Content", BindingMode.TwoWay);

            // The order of Children sets the order of controls from top to bottom.
            return new StackLayout
            {
                Children =
                {
                    addressEntry,
                    deliveryFeeLabel,
                    minOrderLabel,
                    onlinePayCheckBox,
                    cashPayCheckBox,
                    shopDeliveryCheckBox,
                    platformDeliveryCheckBox,
                    nonDeliveryCheckBox,
                    contentEditor
                }
            };
        }
    }
}
