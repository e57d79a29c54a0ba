/*
 * Wraps a Syncfusion SfPopupLayout as a message box with a text entry, title, icon and up to two
 * buttons, and raises events that carry the entered text. The constructor configures the popup and
 * assigns a content template whose factory builds a new MyMsgBoxView each time it runs. Callers
 * subscribe to the two events, call Show, and later call Dismiss and Dispose.
 */
using System;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    public class MySearchBox : ContentView, IDisposable
    {
        private readonly SfPopupLayout _popupLayout;

        public MySearchBox(string title, string message, string btn, string searchText, string placeHolder = null, Keyboard keyboard = null, string btn2 = null, string icon = null)
        {
            // The initializer sets SlideOnTop, but the later assignment to Fade overwrites it, so
            // Fade is the animation used.
            _popupLayout = new SfPopupLayout
            {
                PopupView =
                {
                    AnimationMode = AnimationMode.SlideOnTop,
                    AutoSizeMode = AutoSizeMode.Height
                },
                StaysOpen = true
            };
            _popupLayout.PopupView.ShowCloseButton = true;

            _popupLayout.IsOpen = true;
            var dt = new DataTemplate(() =>
            {
                var msgBox = new MyMsgBoxView
                {
                    Title = title,
                    Message = message,
                    SearchBox = searchText,
                    ButtonOkText = btn,
                    ButtonCancelText = btn2,
                    Icon = icon,
                    Keyboard = keyboard,
                    PlaceHolder = placeHolder
                };
                // Both handlers read msgBox.SearchBox when the button is clicked, so the text
                // passed on reflects any change made since construction.
                msgBox.ButtonOkClicked += (sender, e) => ButtonClicked?.Invoke(this, msgBox.SearchBox);
                msgBox.ButtonCancelClicked += (sender, e) => Button2Clicked?.Invoke(this, msgBox.SearchBox);

                return new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.White,
                    WidthRequest = 300,
                    Children =
                    {
                        msgBox
                    }
                };
            });


            _popupLayout.PopupView.ShowFooter = false;
            _popupLayout.PopupView.ShowHeader = false;
            _popupLayout.PopupView.AnimationMode = AnimationMode.Fade;
            _popupLayout.PopupView.AutoSizeMode = AutoSizeMode.Height;
            _popupLayout.PopupView.ContentTemplate = dt;
        }

        /// <summary>
        /// Raised by the OK button, with the search box text as the argument.
        /// </summary>
        public event EventHandler<string> ButtonClicked;

        /// <summary>
        /// Raised by the second (cancel) button, with the same search box text.
        /// </summary>
        public event EventHandler<string> Button2Clicked;

        public void Dispose()
        {
            _popupLayout?.Dispose();
        }

        public void Show()
        {
            _popupLayout?.Show(false);
        }

        public void Dismiss()
        {
            _popupLayout?.Dismiss();
        }
    }
}
