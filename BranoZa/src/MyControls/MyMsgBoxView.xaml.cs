/*
 * A message-box panel whose parts start hidden and appear only when a caller gives them content.
 * The icon, second message, cancel text and search box setters ignore null, so a part left unset
 * stays hidden. Title and Message reveal their labels on any assignment, even null. The two button
 * clicks are raised again as the view's own events.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyMsgBoxView : ContentView
    {
        public MyMsgBoxView()
        {
            InitializeComponent();
            // The OK button is not hidden here; it keeps whatever visibility its markup gives it.
            LblIcon.IsVisible = false;
            LblTitle.IsVisible = false;
            LblMessage.IsVisible = false;
            LblMessage2.IsVisible = false;
            BtnCancel.IsVisible = false;
            TxtSearch.IsVisible = false;
        }

        public string ButtonOkText
        {
            set => BtnOk.Text = value;
            get => BtnOk.Text;
        }

        public string ButtonCancelText
        {
            get => BtnCancel.Text;
            set
            {
                // A null value is ignored rather than hiding the button, so once shown it stays
                // visible and later calls only change its text.
                if (value != null)
                {
                    BtnCancel.IsVisible = true;
                    BtnCancel.Text = value;
                }
            }
        }

        public Keyboard Keyboard
        {
            get => TxtSearch.Keyboard;
            set
            {
                // A null value keeps the current keyboard.
                if (value != null)
                    TxtSearch.Keyboard = value;
            }
        }

        public string Icon
        {
            get => LblIcon.Text;
            set
            {
                if (value != null)
                {
                    LblIcon.IsVisible = true;
                    LblIcon.Text = value;
                }
            }
        }

        public string Title
        {
            get => LblTitle.Text;
            set
            {
                LblTitle.IsVisible = true;
                LblTitle.Text = value;
            }
        }

        public string Message
        {
            get => LblMessage.Text;
            set
            {
                LblMessage.IsVisible = true;
                LblMessage.Text = value;
            }
        }

        public string Message2
        {
            get => LblMessage2.Text;
            set
            {
                if (value != null)
                {
                    LblMessage2.IsVisible = true;
                    LblMessage2.Text = value;
                }
            }
        }

        public string PlaceHolder
        {
            get => TxtSearch.Placeholder;
            // Setting the placeholder does not reveal the search box; only a non-null SearchBox
            // value does.
            set => TxtSearch.Placeholder = value;
        }

        public string SearchBox
        {
            get => TxtSearch.Text;
            set
            {
                // Any non-null value, even empty text, reveals the box.
                if (value != null)
                {
                    TxtSearch.IsVisible = true;
                    TxtSearch.Text = value;
                }
            }
        }

        private void BtnOk_OnClicked(object sender, EventArgs e)
        {
            // The sender is this view, not the inner button, so subscribers get the message box
            // itself.
            ButtonOkClicked?.Invoke(this, e);
        }

        public event EventHandler ButtonOkClicked;

        private void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            ButtonCancelClicked?.Invoke(this, e);
        }

        public event EventHandler ButtonCancelClicked;
    }
}
