/*
 * Code-behind for a Xamarin.Forms page whose XAML-defined layout is compiled ahead of time and
 * built by its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TestPage : ContentPage
	{
		public TestPage ()
		{
			InitializeComponent ();
		}
	}
}
