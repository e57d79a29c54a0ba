/*
 * Nested helper of the full search page that prepares news-hint categories for use as list
 * entries.
 */
using BranoZa.Threading;
using BranoZa.Models.NewsSearch;
using BranoZa.Resources;
using BranoZa.Servieses.Search;
using BranoZa.Srevices;
using BranoZa.Utilities;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    public partial class FullSearchPage : ContentPage
    {
        private sealed partial class SearchItemHelpers
        {
            private static object ToListItem(SearchNewsHintCatDto category)
            {
                // No conversion happens here: the same category instance is returned, typed only
                // as object.
                return category;
            }
        }
    }
}
