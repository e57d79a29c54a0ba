/*
 * Gives the order details history page a parameterless constructor that only builds its compiled
 * XAML layout.
 */
using System.Runtime.CompilerServices;
using BranoZa.CustomDialog;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Services;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrderDetailsHistoryPage : ContentPage         
    {
        public MyOrderDetailsHistoryPage()
        {
            // Named XAML elements stay null until this call loads the layout.
            InitializeComponent();            
        }
    }
}
