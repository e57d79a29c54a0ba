// Stand-in for Syncfusion's SfPopupLayout (Syncfusion.SfPopupLayout.XForms): Show() (or IsOpen =
// true) puts the PopupView, holding the content built from its ContentTemplate, on screen over the
// app's pages (on the popup stack, as it takes no place in the page navigation); Dismiss() (or
// IsOpen = false) takes it off again.
using System;
using System.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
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
        PopupPage _page;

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
            _page = new PopupPage { Content = PopupView };
            // Closed by the back key: the page has left the popup stack.
            _page.Disappearing += (s, e) => { if (s == _page && !PopupNavigation.Instance.PopupStack.Contains(_page)) Dismiss(); };
            PopupNavigation.Instance.PushAsync(_page, false);
        }

        public void Dismiss()
        {
            if (IsOpen) PopupNavigation.Instance.RemovePageAsync(_page, false);
            if (_page != null) _page.Content = null;
            _page = null;
        }

        public void Dispose() => Dismiss();
    }
}
