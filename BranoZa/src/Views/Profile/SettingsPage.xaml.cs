/*
 * Builds the settings menu each time the page appears and routes each tapped row to an action by
 * its numeric Id. OnAppearing creates the rows and adds the addresses (4) and sign-out (99) rows
 * only when AppUtility reports a logged-in user. ListView_ItemTapped matches on those same Ids, so
 * the two methods must agree on them. Login state, the stored user, messages and app settings all
 * come from the shared AppUtility.
 */
using BranoZa.Library;
using BranoZa.Views.SingUpIn;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SettingsPage : ContentPage
	{
		public SettingsPage()
		{
			InitializeComponent();
		}

		protected override void OnAppearing()
		{
			// Rebuilt on every appearance so the rows match the login state at that moment.
			var list = new List<SettingItem>
			{
				new SettingItem {Id = 0, Name = "پیام ها", Image = "\uE170"},
				new SettingItem {Id = 1, Name = "پرسش های متداول", Image = "\uF2FD"},
				new SettingItem {Id = 2, Name = "ارتباط با ما", Image = "\uF879"},
				new SettingItem {Id = 3, Name = "گزارش خطا", Image = "\uF188"},
				new SettingItem {Id = 5, Name = "دعوت از دوستان", Image = "\uF1E0"},
			};

			if (AppUtility.IsUserLogin())
			{
				list.Add(new SettingItem { Id = 4, Name = "آدرس های من", Image = "\uF2B9" });
				list.Add(new SettingItem { Id = 99, Name = "خروج از حساب کاربری", Image = "\uF08B", ImageColor = Color.Red, TextColor = Color.Red });
			}


			listView.ItemsSource = list;
			// OnAppearing can run many times, so removing the handler before adding it keeps one
			// subscription and stops a tap being handled twice.
			listView.ItemTapped -= ListView_ItemTapped;
			listView.ItemTapped += ListView_ItemTapped;
		}



		/// <summary>
		/// Each Id is its own check; a tap whose guard fails (Id 0 with null Messages, Id 3 with a
		/// blank ChatUrl) does nothing.
		/// </summary>
		private async void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
			if (e.Item == null)
				return;

			var item = (SettingItem)e.Item;

			if (item.Id == 99) //خروج از حساب کاربری
			{
				// Sign-out clears the in-memory user and the copy stored under the key MyUser,
				// then closes this modal page.
				AppUtility.MyUser = null;
				AppUtility.DeleteFromDevice("MyUser");
				await Navigation.PopModalAsync(true);
			}

			if (item.Id == 0 && AppUtility.Messages != null) //لیست پیام ها
			{
				await Navigation.PushModalAsync(new MessagesListPage(), true);
			}
			if (item.Id == 1) //پرسش های متداول
			{
				await Navigation.PushModalAsync(new WebBrowserPage("سوالات متداول", PageType.Faq, ""), true);
			}
			if (item.Id == 2)
			{
				await Navigation.PushModalAsync(new ContactUsPage(), true);
			}
			if (item.Id == 3 && !string.IsNullOrWhiteSpace(AppUtility.AppSetting.ChatUrl))
			{
				await AppUtility.Tools.OpenBrowser(new Uri(AppUtility.AppSetting.ChatUrl));
			}
			if (item.Id == 4)
			{
				await Navigation.PushModalAsync(new MyAddressListPage(AddressListViewMode.NormalPageMode), true);
			}
			if (item.Id == 5)
			{
				if (AppUtility.IsUserLogin())
					await Navigation.PushModalAsync(new InviteFriendsPage(), true);

				else
				{
					// Guests get a popup where the first button opens sign-in and the second still
					// shares the Android app link with its description.
					new MyPopup
					{
						HeaderTitle = "پیام",
						Message = "اگر می خواهید با اشتراک گذاری،امتیاز کسب کنید وارد حساب کاربری خود شوید.",
						BtnText="موافقم",
						Btn2Text="فعلا نه!",
						ShowBtn2 = true,
						OnAction = async (result) =>
						{
							switch (result)
							{
								case MyPopupResult.Button:
									await Navigation.PushModalAsync(new SingInUpPage(), true);
									break;

								case MyPopupResult.Button2:
									var appName =   "فروشگاه نمونه";
									await AppUtility.Tools.ShareText(AppUtility.AppSetting.AndroidAppUrlDesc + "\r\n" + AppUtility.AppSetting.AndroidAppUrl, appName);
									break;
							}
						}
					}.Show();
				}
			}

		}

		private void BtnPageBack_OnClicked(object sender, EventArgs e)
		{
			AppUtility.PopPage(this);
		}


		public partial class SettingItem
		{
			public int Id { get; set; }
			public string Name { get; set; }
			public string Image { get; set; }
			/// <summary>
			/// Only the sign-out row overrides these defaults, setting both to red.
			/// </summary>
			public Color ImageColor { get; set; } = Color.Default;
			public Color TextColor { get; set; } = Color.Default;
		}
	}
}
