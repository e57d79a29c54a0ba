/*
 * Displays one message's HTML content in a web view and, for a logged-in user, reports the message
 * as seen to the service and marks the matching cached message as read, showing a loading
 * indicator during the call.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessagePage : ContentPage
    {
        public MessagePage(Message message)
        {
            var htmlSource = new HtmlWebViewSource {Html = message.Content};

            InitializeComponent();
            Title = message.Title;
            WebView1.Source = htmlSource;
            // SeenMessage is async void, so the constructor returns before the service call
            // completes.
            SeenMessage(message.id);
        }

        async void SeenMessage(int messageId)
        {
            // Guests skip both the service call and the cache update.
            if (!AppUtility.IsUserLogin())
                return;

            MyLoading loader = new MyLoading();
            loader.Show();
            AuthorizeCall call = AppUtility.GetAuthorizeCall();
            await App.ServiceManager.SeenMessageAsync(call, messageId);
            // Find returns null when no cached message has this id; then nothing is marked.
            var cached = AppUtility.Messages.Find(x => x.id == messageId);
            if (cached != null)
                cached.IsRead = true;
           
            loader.Dismiss();
        }

        void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
