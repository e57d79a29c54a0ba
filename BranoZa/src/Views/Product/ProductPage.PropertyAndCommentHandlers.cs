/*
 * Two product-page click handlers: one fetches the product's HTML details and shows them in a
 * modal page, the other opens the product's comments in a browser.
 */
using Syncfusion.SfTabView;
using Xamarin.Forms;
using Xamarin.Essentials;
using FFImageLoading.Forms;
using System;
using Xamarin.Forms.Xaml;
using Syncfusion.SfRating.XForms;
using BranoZa.Library;

namespace BranoZa.Views.Product
{
	public partial class ProductPage : ContentPage
	{
		private async void LblMoreProperty_OnClicked(object sender, EventArgs e)
		{
			
			Library.MyLoading loading = new Library.MyLoading();
			loading.Show();
			var servicesCall = new Models.ServicesCall
			{
				Cat=_productId
			};
			var x = await App.ServiceManager.GetHtmlProductItemsNewAsync(servicesCall);
			// Dismissed before the null check, so the loading indicator also closes when nothing
			// comes back.
			loading.Dismiss();
			if (x == null)
			{
				return;
			}
			await Navigation.PushModalAsync(new WebBrowserPage(x.Title,x.Content),true);
		}

		private async void BtnProductComments_OnClicked(object sender, EventArgs e)
		{
			// Uses _product.id, not _productId, and always requests the first page.
			await Library.AppUtility.Tools.OpenBrowser(string.Format("https://shop.example/app/ProductComments?id={0}&page=1", _product.id));
		}
	}
}
