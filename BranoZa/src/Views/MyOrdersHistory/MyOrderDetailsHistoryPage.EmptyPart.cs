using BranoZa.Models;
using BranoZa.RestApi;
using BranoZa.Utility;
using BranoZa.Helper;
using BranoZa.ViewModels;
using Rg.Plugins.Popup.Services;
using System.Numerics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;
using CollectionHelper = BranoZa.Helper.CollectionHelper;

namespace BranoZa.Views.MyOrdersHistory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyOrderDetailsHistoryPage : ContentPage
    {
    }
}
