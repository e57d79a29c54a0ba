/*
 * Code-behind for a page that loads rotator images when built, opens the support chat, pops itself
 * off the navigation stack and shows tapped list items in a modal details page.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using BranoZa.ViewModels.PointsVm;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Points
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UsePointPage : ContentPage
    {
        public UsePointPage()
        {
            InitializeComponent();
            // This runs after InitializeComponent, because the XAML-declared MyRotator1 does not
            // exist before it.
            MyRotator1.LoadImage(StaticSliderId.UsePointTop);
        }

        private void BtnSupportChat_OnClicked(object sender, EventArgs e)
        {
            AppUtility.OpenChatUrl();
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void LvCtPointToDc_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // The pattern match skips null items and any item of another type.
            if (!(e.ItemData is CtPointToDiscountCodeView data))
                return;
            
            Navigation.PushModalAsync(new UsePointDetialsPage(data));
        }
    }
}
