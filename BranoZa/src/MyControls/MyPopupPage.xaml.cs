/*
 * A modal popup that shows a header, a message and one or two buttons, and reports which button
 * closed it. Show pushes the page onto the popup navigation stack. Either button's handler pops
 * the top popup and then raises ButtonClicked with Button or Button2. The constructor subscribes a
 * handler that forwards each result to OnAction, so callers can use either the event or the
 * callback.
 */
using System;
using System.Threading.Tasks;
using BranoZa.Library;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Library
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyPopup : PopupPage
    {
        public string HeaderTitle
        {
            get => LblHeader.Text;
            set => LblHeader.Text = value;
        }

        /// <summary>
        /// When false, the second button is hidden and Button is the only result the user can
        /// produce.
        /// </summary>
        public bool ShowBtn2
        {
            get => Btn2.IsVisible;
            set => Btn2.IsVisible = value;
        }
        public string Message
        {
            get => LblMessage.Text;
            set => LblMessage.Text = value;
        }

        public string BtnText
        {
            get => Btn.Text;
            set => Btn.Text = value;
        }

        public string Btn2Text
        {
            get => Btn2.Text;
            set => Btn2.Text = value;
        }

        public event EventHandler<MyPopupResult> ButtonClicked;

        /// <summary>
        /// Runs with the button that closed the popup, as ButtonClicked does.
        /// </summary>
        public Action<MyPopupResult> OnAction { get; set; }

        public MyPopup()
        {
            InitializeComponent();
            // This handler is added first, so OnAction runs before any handler subscribed later.
            ButtonClicked += (sender, result) => OnAction?.Invoke(result);
        }

        public Task Show() => PopupNavigation.Instance.PushAsync(this);

        private async void Btn_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The popup is popped before the event is raised. If PopAsync throws, the event is
                // skipped and the exception is only written to the console.
                await PopupNavigation.Instance.PopAsync();
                ButtonClicked?.Invoke(this, MyPopupResult.Button);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private async void Btn2_OnClicked(object sender, EventArgs e)
        {
            try
            {
                await PopupNavigation.Instance.PopAsync();
                ButtonClicked?.Invoke(this, MyPopupResult.Button2);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the back button never closes the
            // popup and a button must be chosen.
            return true;
        }
    }
}
