/*
 * Shows a sort-choice popup that lists one wrapper per AdvancedProductSort value, then closes
 * itself and reports the user's choice through events. Tapping an item raises SelectCompleted with
 * that wrapper, and the two buttons raise ButtonClicked with Button or Button2. Each handler
 * awaits the animated pop before raising its event, and the device back button is swallowed.
 */
using System;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls.Popup
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProductSortPopup
    {
        public MyProductSortPopup()
        {
            InitializeComponent();

            var list = AppUtility.ConvertEnumToList<AdvancedProductSort>();
            // Wrapping each value in MyEnumModel gives tapped items the exact type
            // LvList_OnItemTapped checks for.
            LvList.ItemsSource = list.Select(x => new MyEnumModel<AdvancedProductSort> { MyEnum = x })
                .ToList();

        }

        public string HeaderTitle
        {
            get => LblHeader.Text;
            set => LblHeader.Text = value;
        }

        public event EventHandler<MyPopupResult> ButtonClicked;
        private async void Btn_OnClicked(object sender, EventArgs e)
        {
            // Subscribers run only after the pop has been awaited.
            await PopupNavigation.Instance.PopAsync(true);
            ButtonClicked?.Invoke(this, MyPopupResult.Button);
        }

        private async void Btn2_OnClicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync(true);
            ButtonClicked?.Invoke(this, MyPopupResult.Button2);
        }

        public event EventHandler<MyEnumModel<AdvancedProductSort>> SelectCompleted;

 

        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        private async void LvList_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var dataItem = e.ItemData;
            // Items of any other type are ignored, leaving the popup open with no event raised.
            if (!(dataItem is MyEnumModel<AdvancedProductSort> data))
                return;

            await PopupNavigation.Instance.PopAsync(true);
            SelectCompleted?.Invoke(this, data);

        }
    }
}
