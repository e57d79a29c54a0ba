/*
 * When the success popup closes, the page raises Result with true, then hands itself to
 * AppUtility.PopPage.
 */
using System.Net.Http;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.MyControls;
using Xamarin.Forms;

namespace BranoZa.Views.Shops
{
    public partial class ShopRegisterFinalPage : ContentPage
    {
        private void OnSuccessPopupClosed(MyPopupResult result)
        {
            // With no handler attached, the null-conditional call does nothing, and the page is
            // still popped.
            Result?.Invoke(this, true);
            AppUtility.PopPage(this);
        }
    }
}
