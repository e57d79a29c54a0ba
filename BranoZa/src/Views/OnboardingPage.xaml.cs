/*
 * Code-behind for a XAML page whose markup is compiled at build time.
 */
using BranoZa.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnboardingPage : ContentPage
    {
        public OnboardingPage()
        {
            // Builds the controls from the XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
