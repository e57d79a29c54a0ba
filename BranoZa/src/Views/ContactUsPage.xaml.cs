/*
 * Code-behind for a contact page. The constructor shows the app version, and each handler passes
 * an AppSetting value to Tools, either to place a phone call or to open a URL in the browser. Most
 * link handlers return early when their setting is blank. They also wrap the Uri construction and
 * the browser call in a catch that discards every exception, so a malformed value leaves the tap
 * with no effect.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using BranoZa.Library;
using static BranoZa.Library.AppUtility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
	[SuppressMessage("ReSharper", "NotAccessedField.Local")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ContactUsPage: ContentPage
	{
		public ContactUsPage()
		{
			InitializeComponent();
			// This runs after InitializeComponent because LblVersion exists only once the XAML has
			// loaded.
			LblVersion.Text = Tools.GetAppVersion();
		}

		private void BtnCallUs_OnClicked(object sender, EventArgs e)
		{
            Tools.PlacePhoneCall(AppSetting.SupportTelNumber);
		}

		private async void BtnSupportChat_OnClicked(object sender, EventArgs e)
		{
            // This handler has no catch, unlike BtnChatUs, so an exception from new Uri or
            // OpenBrowser leaves this async void handler unhandled.
            if (!string.IsNullOrWhiteSpace(AppSetting.ChatUrl))
                await Tools.OpenBrowser(new Uri(AppSetting.ChatUrl));
		}

		private void BtnPageBack_OnClicked(object sender, EventArgs e)
		{
			AppUtility.PopPage(this);
		}

		private async void BtnChatUs_OnClicked(object sender, EventArgs e)
		{
			try
			{
                if (string.IsNullOrWhiteSpace(AppSetting.ChatUrl))
					return;
				await Tools.OpenBrowser(new Uri(AppSetting.ChatUrl));
			}
			catch
			{

			}
		}

		private async void LblSite_OnTapped(object sender, EventArgs e)
		{
			try
			{
				// There is no blank check here, so an empty URL makes new Uri throw, and the empty
				// catch absorbs it.
				await Tools.OpenBrowser(new Uri(AppSetting.URL));
			}
			catch
			{

			}
		}

		private async void BtnTelegram_OnClicked(object sender, EventArgs e)
		{
			try
			{
                if (string.IsNullOrWhiteSpace(AppSetting.Telegram))
					return;
                await Tools.OpenBrowser(new Uri(AppSetting.Telegram));
			}
			catch
			{

			}

		}

		private async void BtnInstagram_OnClicked(object sender, EventArgs e)
		{
            try
            {
                if (string.IsNullOrWhiteSpace(AppSetting.Insta))
                    return;
                await Tools.OpenBrowser(new Uri(AppSetting.Insta));
            }
            catch
            {

            }
        }

        private async void BtnAparat_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(AppSetting.Aparat))
                    return;
                await Tools.OpenBrowser(new Uri(AppSetting.Aparat));
            }
            catch
            {

            }
        }

        private async void BtnSoroosh_OnClicked(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(AppSetting.Soroosh))
                    return;
                await Tools.OpenBrowser(new Uri(AppSetting.Soroosh));
            }
            catch
            {

            }

        }
	}
}
