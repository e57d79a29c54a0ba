using System;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    public class MyClickableLabel : Label
    {
        event EventHandler GetClick; // Define new event
        TapGestureRecognizer tap; // Single tap recognizer shared by all subscribers

        public void DoClick()
        {
            GetClick?.Invoke(this, null);
        }

        public new event EventHandler Clicked // subscribe and unsubscribe
        {
            add
            {
                lock (this)
                {
                    // Only the first subscriber adds a tap recognizer, which
                    // invokes all handlers once per tap.
                    GetClick += value;
                    if (tap != null) return;
                    var g = new TapGestureRecognizer();
                    g.Tapped += (s, e) =>
                    {
                        // Hides the label, then fades it back in over one second on every tap.
                        Opacity = 0;
                        this.FadeTo(1, 1000);
                        GetClick?.Invoke(s, e);
                        return;
                    };
                    GestureRecognizers.Add(g);
                    tap = g;
                };
            }
            remove
            {
                lock (this)
                {
                    GetClick -= value;
                    // The tap recognizer is dropped only when no subscribers remain.
                    if (GetClick == null && tap != null)
                    {
                        GestureRecognizers.Remove(tap);
                        tap = null;
                    }
                };
            }
        }
    }
}
