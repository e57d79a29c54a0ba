/*
 * Holds one selectable option of a product property, such as a color swatch, for data binding. The
 * selection flag and border highlight raise PropertyChanged when set so bound views refresh, while
 * CheckColor derives a contrasting mark color from the hex Value.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace BranoZa.Models
{
    public class MyProductPropertyItemDetails:INotifyPropertyChanged
    {
        private System.Drawing.Color _selectionHighlight = System.Drawing.Color.LightGray;
        private bool _isSelect;
        public int Id { get; set; }
        public int ProductPropertyItemId { get; set; }
        public string PersianTitle { get; set; }
        public string Image { get; set; }
        public string Value { get; set; }
        public bool IsColor { get; set; }
        public System.Drawing.Color CheckColor
        {
            get
            {
                try
                {
                    if (!IsColor)
                        return System.Drawing.Color.Transparent;
                    
                    // Value is parsed as a hex color string; a malformed value throws and is
                    // caught below.
                    var colorHex = (System.Drawing.Color)Color.FromHex(Value);
                    // Weighted luminance with Rec. 709 coefficients: white FFFFFF gives 255, above
                    // 127, so black; pure blue 0000FF gives about 18.4, so white.
                    return colorHex.R * 0.2126 + colorHex.G * 0.7152 + colorHex.B * 0.0722 > 127 ? System.Drawing.Color.Black : System.Drawing.Color.White;
                }
                catch
                {
                    // Any parse failure yields Transparent.
                    return System.Drawing.Color.Transparent;
                }
            }
        }
        public bool IsSelectItem
        {
            get => _isSelect;
            set
            {
                _isSelect = value;
                // Notification fires on every set, even when the value is unchanged.
                OnPropertyChanged(name: nameof(IsSelectItem));
            }
        }
        public System.Drawing.Color SelectionBorderHighlight
        {
            get => _selectionHighlight;
            set
            {
                _selectionHighlight = value;
                OnPropertyChanged(name: nameof(SelectionBorderHighlight));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(sender: this, e: new PropertyChangedEventArgs(propertyName: name));
        }
    }
}
