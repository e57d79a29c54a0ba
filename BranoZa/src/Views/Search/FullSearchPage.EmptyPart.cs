using Syncfusion.DataSource.Extensions;
using Syncfusion.ListView.XForms;

using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.ShopSearch;
using BranoZa.Models.NewsSearch;
using BranoZa.Models.OrderSearch;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    public partial class FullSearchPage : ContentPage
    {
    }
}
