/*
 * Builds the order-history page by loading its compiled XAML layout, then giving it a new view
 * model as its binding source.
 */
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Services;
using BranoZa.ViewModels.MyOrdersHistory;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FontAttributes = Xamarin.Forms.FontAttributes;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrdersHistoryPage : ContentPage
    {
        public MyOrdersHistoryPage()
        {
            InitializeComponent();

            // Each page instance gets its own view model, set once the XAML-built controls exist.
            BindingContext = new MyOrdersHistoryViewModel();
        }
    }
}
