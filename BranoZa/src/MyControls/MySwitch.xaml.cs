/*
 * Combines a switch and a label from the XAML into one reusable view. Setting IsToggled, directly
 * or by binding, pushes the value onto the inner switch. Toggles of the inner switch are passed on
 * through the Toggled event. StepperValue is a separate holder for an old and a new integer.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    public class StepperValue
    {
        public int OldVal { get; set; }
        public int NewVal { get; set; }
        /// <summary>
        /// Positive when the value rose, negative when it fell: OldVal 3 and NewVal 5 give 2.
        /// </summary>
        public int DiffVal => NewVal - OldVal;
    }

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MySwitch : ContentView
    {
        /// <summary>
        /// Binds two-way by default, and each change is copied onto the inner switch.
        /// </summary>
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create("IsToggled", typeof(bool), typeof(MySwitch), default(bool), BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => { ((MySwitch)bindable).SwhBase.IsToggled = Convert.ToBoolean(newValue); });

        private bool _isEnabled = true;

        public MySwitch()
        {
            InitializeComponent();
        }

        public bool IsToggled
        {
            get { return (bool)GetValue(IsToggledProperty); }
            set { SetValue(IsToggledProperty, value); }
        }

        public string Text
        {
            get { return LblText.Text; }
            set { LblText.Text = value; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                // Disabling hides the label as well, rather than only greying it out.
                LblText.IsVisible = value;
                SwhBase.IsEnabled = value;
            }
        }

        public event EventHandler<ToggledEventArgs> Toggled;

        private void SwhBase_OnToggled(object sender, ToggledEventArgs e)
        {
            // The wrapper, not the inner switch, is the sender.
            Toggled?.Invoke(this, e);
        }
    }
}
