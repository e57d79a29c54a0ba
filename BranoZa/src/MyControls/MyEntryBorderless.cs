using System.ComponentModel;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    /// <summary>
    /// Behaves as Entry; its LabelText is the placeholder and IconName names its icon.
    /// </summary>
    [DesignTimeVisible(true)]
    public class MyEntryBorderless : Entry
    {
        public MyEntryBorderless()
        {
        }

        public string LabelText { get => Placeholder; set => Placeholder = value; }

        public string IconName { get; set; }
    }
}
