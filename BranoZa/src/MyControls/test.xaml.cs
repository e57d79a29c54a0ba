/*
 * Defines a Xamarin.Forms view whose content comes from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class test : ContentView
    {
        public test()
        {
			// Builds the children declared in the XAML; without this call the view stays empty.
			InitializeComponent ();
        }
    }
}
