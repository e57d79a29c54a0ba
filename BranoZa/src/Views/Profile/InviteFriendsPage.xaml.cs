/*
 * Shows the logged-in user's referral details and lets them name an inviter or share an invite. On
 * construction it fetches inviter status and fills the labels. Submitting a referral code reloads
 * the page on success. The share button fills a URL template from the user's profile. A logged-out
 * user instead gets a popup offering sign-in or sharing the app link.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Inviter;
using BranoZa.Views.SingUpIn;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InviteFriendsPage : ContentPage
	{
		public InviteFriendsPage()
		{
			InitializeComponent();
			// The page is popped and the constructor returns before LoadData, so no service call
			// is made without a login.
			if (!AppUtility.IsUserLogin())
			{
				AppUtility.PopPage(this);
				return;
			}
			LoadData();
		}

		private async void LoadData()
		{
			var loading = new MyLoading();
			loading.Show();
			var auth = AppUtility.GetAuthorizeCall();
			var res = await App.ServiceManager.GetInviterAsync(auth);
			loading.Dismiss();
			// A null response or null ReturnData leaves the controls as laid out in XAML, with no
			// message shown.
			if (res?.ReturnData == null)
			{
				return;
			}
			// HaveInviter decides which group is visible: the code entry (caption and
			// SklHasInviter) when false, or the message naming the inviter when true.
			LblInviterCap.IsVisible = !res.ReturnData.HaveInviter;
			LblUserId.Text = res.ReturnData.Code.ToPersianString();
			SklHasInviter.IsVisible = !res.ReturnData.HaveInviter;
			LblTitle.Text = res.ReturnData.Message;
			SpnInviterName.Text = " " + res.ReturnData.FName + " " + res.ReturnData.LName + " ";
			LblMessage.IsVisible = res.ReturnData.HaveInviter;
		}

		private void BtnPageBack_OnClicked(object sender, EventArgs e)
		{
			AppUtility.PopPage(this);
		}

		private async void BtnSetInviter_OnClicked(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(TxtInviterId.Text))
			{
				AppUtility.Toast("لطفا کد معرف خود را وارد کنید");
				return;
			}

			var loading = new MyLoading();
			loading.Show();
			var request = new SetInviterDto()
			{
				AuthorizeCall = AppUtility.GetAuthorizeCall(),
				ReferralCode = TxtInviterId.Text
			};
			var res = await App.ServiceManager.SetInviterAsync(request);
			loading.Dismiss();
			if (res == null)
			{
				return;
			}

			AppUtility.Toast(res.Messages);
			// LoadData runs again only on success, so the page redraws from the server's updated
			// state.
			if (res.Status)
			{
				LoadData();
			}
		}

		private async void BtnSendLink_OnClicked(object sender, EventArgs e)
		{
			if (AppUtility.IsUserLogin())
			{
				// If MyUser is null, each ?. gives null and Replace removes that placeholder
				// instead of filling it.
				var text = AppUtility.AppSetting.InvateURL
					.Replace("{Id}", AppUtility.MyUser?.id.ToString())
					.Replace("{FName}", AppUtility.MyUser?.FName)
					.Replace("{LName}", AppUtility.MyUser?.LName)
					.Replace("{Mobile}", AppUtility.MyUser?.Mobil)
					.Replace("{City}", AppUtility.MyUser?.City?.Name)
					.Replace("{Sex}", AppUtility.MyUser?.Sex.ToString())
					.Replace("{State}", AppUtility.MyUser?.State?.Name);
				var title = "آوا نما";

				await AppUtility.Tools.ShareText(text, title);

				return;
			}

			new MyPopup()
			{
				HeaderTitle = "پیام",
				Message = "اگر می خواهید با اشتراک گذاری،امتیاز کسب کنید وارد حساب کاربری خود شوید.",
				BtnText = "موافقم",
				Btn2Text = "فعلا نه!",
				ShowBtn2 = true,
				OnAction = civ
			}.Show();
		}

		/// <summary>
		/// The first button opens sign-in modally, and the second shares the download description
		/// and URL on two lines. Any other result does nothing.
		/// </summary>
		private async void civ(MyPopupResult result)
		{
			switch (result)
			{
				case MyPopupResult.Button:
					await Navigation.PushModalAsync(new SingInUpPage());
					break;
				case MyPopupResult.Button2:
					var text = AppUtility.AppSetting.AndroidAppUrlDesc + "\r\n" + AppUtility.AppSetting.AndroidAppUrl;
					var title = "آوا نما";
					await AppUtility.Tools.ShareText(text, title);
					break;
			}
		}
	}
}
