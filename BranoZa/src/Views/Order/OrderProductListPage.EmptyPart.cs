using System.Runtime.ConstrainedExecution;
using Acr.UserDialogs;
using BranoZa.Effects;
using BranoZa.Models;
using BranoZa.Modules;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderProductListPage : ContentPage
    {
        

    }
}
