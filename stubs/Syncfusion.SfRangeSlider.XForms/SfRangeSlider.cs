// Stand-in for Syncfusion's SfRangeSlider (Syncfusion.SfRangeSlider.XForms): a Slider whose Value is
// kept within Minimum..Maximum, snapped to StepFrequency, and reported by ValueChanging.
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Syncfusion.SfRangeSlider.XForms
{
    public enum Orientation { Horizontal }
    public enum LabelPlacement { TopLeft, BottomRight }
    public enum TickPlacement { TopLeft, BottomRight }
    public enum ValuePlacement { TopLeft, BottomRight }

    public class Items
    {
        public string Label { get; set; }
        public double Value { get; set; }
    }

    public class ValueEventArgs : EventArgs
    {
        public double Value { get; internal set; }
    }

    public class SfRangeSlider : Slider
    {
        public double StepFrequency { get; set; }
        /// <summary>
        /// Ticks, labels, custom labels and colours are only stored; nothing here draws them,
        /// unlike the Syncfusion slider.
        /// </summary>
        public double TickFrequency { get; set; }
        public Orientation Orientation { get; set; }
        public LabelPlacement LabelPlacement { get; set; }
        public TickPlacement TickPlacement { get; set; }
        public ValuePlacement ValuePlacement { get; set; }
        public bool ShowCustomLabel { get; set; }
        public bool ShowRange { get; set; }
        public bool ShowValueLabel { get; set; }
        public string FontFamily { get; set; }
        public Color KnobColor { get; set; }
        public Color LabelColor { get; set; }
        public Color TrackColor { get; set; }
        public Color TrackSelectionColor { get; set; }
        public ObservableCollection<Items> CustomLabels { get; set; }

        public event EventHandler<ValueEventArgs> ValueChanging;

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName != nameof(Value)) return;
            var snapped = StepFrequency > 0 ? Minimum + Math.Round((Value - Minimum) / StepFrequency) * StepFrequency : Value;
            if (snapped != Value) Value = snapped;
            else ValueChanging?.Invoke(this, new ValueEventArgs { Value = Value });
        }
    }
}
