// Stand-in for Syncfusion's SfPopupLayout (Syncfusion.SfPopupLayout.XForms): Show() (or IsOpen =
// true) puts the PopupView, holding the content built from its ContentTemplate, on screen as a
// modal page over the app's main page; Dismiss() (or IsOpen = false) takes it off again.
using System;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public enum AnimationMode { SlideOnTop, SlideOnBottom, SlideOnLeft, Fade }
    public enum AutoSizeMode { Height, Width }

    public class PopupView : ContentView
    {
        DataTemplate _contentTemplate;

        public DataTemplate ContentTemplate
        {
            get => _contentTemplate;
            set { _contentTemplate = value; Content = value?.CreateContent() as View; }
        }

        public AnimationMode AnimationMode { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowCloseButton { get; set; }
        public bool IsFullScreen { get; set; }
    }

    public class SfPopupLayout : ContentView, IDisposable
    {
        ContentPage _page;

        public PopupView PopupView { get; } = new PopupView();
        public bool StaysOpen { get; set; }

        public bool IsOpen
        {
            get => _page != null;
            set { if (value) Show(); else Dismiss(); }
        }

        public void Show(bool isFullScreen = false)
        {
            if (IsOpen || Application.Current?.MainPage == null) return;
            _page = new ContentPage { Content = PopupView };
            // Closed by the back key: the page has left the modal stack.
            _page.Disappearing += (s, e) => { if (s == _page && !Navigation().ModalStack.Contains(_page)) Dismiss(); };
            // Pushed once the current work is done, so it stays over a page pushed right after it
            // is shown (as from that page's constructor), as a popup over the window does.
            var page = _page;
            Device.BeginInvokeOnMainThread(() => { if (_page == page) Navigation().PushModalAsync(page, false); });
        }

        public void Dismiss()
        {
            if (IsOpen && Navigation().ModalStack.LastOrDefault() == _page) Navigation().PopModalAsync(false);
            if (_page != null) _page.Content = null;
            _page = null;
        }

        public void Dispose() => Dismiss();

        static INavigation Navigation() => Application.Current.MainPage.Navigation;
    }
}
