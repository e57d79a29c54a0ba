/*
 * Shows the signed-in user's messages in a list that reloads each time the page appears, opens a
 * tapped message in a modal page, and goes back through AppUtility. The list is built from the
 * shared AppUtility.Messages collection after the service call completes.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessagesListPage : ContentPage
    {
        public MessagesListPage()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            // Init is async void, so OnAppearing returns before the messages arrive.
            Init();
            base.OnAppearing();                     
        }

        private async void Init()
        {
            await CheckUserMessage();
        }
        private async Task CheckUserMessage()
        {
            // With no logged-in user, no loading dialog is shown and the list keeps its current
            // items.
            if(!Library.AppUtility.IsUserLogin())
            {
                return;
            }

            Library.AppUtility.GetDialog().ShowLoading();
            try
            {
                var authCall = Library.AppUtility.GetAuthorizeCall();
                await App.ServiceManager.GetMessagesAsync(authCall);

                LvMessageList.ItemsSource = null;
                // The collection is copied from AppUtility.Messages, not taken from the fetch's
                // return value.
                LvMessageList.ItemsSource = new ObservableCollection<Models.Message>(Library.AppUtility.Messages);
            }
            catch
            {

            }
            finally
            {
                // Runs whether the fetch succeeds or throws, so the loading dialog is always
                // dismissed.
                Library.AppUtility.GetDialog().HideLoading();
            }
        }

        private void LvMessageList_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData == null)
            {
                return;
            }

            var message = (Models.Message)e.ItemData;

            // The push is not awaited.
            Navigation.PushModalAsync(new Views.Profile.MessagePage(message));
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            Library.AppUtility.PopPage(this);
        }
    }
}
