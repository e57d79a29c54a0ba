using System;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    public class MyClickableLabel : Label
    {
        event EventHandler GetClick; // Define new event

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
                    // Every subscriber adds its own tap recognizer, and each tap recognizer
                    // invokes all handlers, so two subscribers fire each handler twice per tap.
                    GetClick += value;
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
                };
            }
            remove
            {
                lock (this)
                {
                    GetClick -= value;
                    // Removing any one handler drops every tap recognizer, so remaining
                    // subscribers no longer get taps.
                    GestureRecognizers.Clear();
                };
            }
        }
    }
}
