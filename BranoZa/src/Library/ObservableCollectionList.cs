using System.Collections.ObjectModel;
using Syncfusion.SfRangeSlider.XForms;

namespace BranoZa.Library
{
    /// <summary>
    /// The labels of a range slider's steps, as XAML lists them.
    /// </summary>
    public class ObservableCollectionList : ObservableCollection<Items>
    {
    }
}
