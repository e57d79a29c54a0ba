using System.ComponentModel;
using Xamarin.Forms;

namespace BranoZa.MyControls
{
    /// <summary>
    /// Behaves as Entry; only the distinct type sets it apart.
    /// </summary>
    [DesignTimeVisible(true)]
    public class MyEntryBorderless : Entry
    {
        public MyEntryBorderless()
        {
        }
    }
}
