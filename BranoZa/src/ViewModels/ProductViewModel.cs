/*
 * Pages through advanced product search results from the service into one growing collection for a
 * list view. Either constructor sets the search request to 20 items per page and page 1, starts
 * the first fetch without awaiting it, and wires LoadMoreItemsCommand, which advances the page and
 * fetches again. Each fetch deserializes a paging result, appends its Data to ProductCollection
 * and raises LoadDataCompleted with the whole paging result. IsBusy keeps load-more calls from
 * overlapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using Xamarin.Forms;

namespace BranoZa.ViewModels
{
    public class ProductViewModel : INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Page size sent with every request; the page number rises by one per load-more, so the
        /// third request asks for page 3 with Count 20.
        /// </summary>
        private const int Count = 20;
        private readonly AdvancedProductFilter _advancedProductFilter;
        private readonly AdvancedSearchProductCallerDto _productSearch;
        private bool _isBusy;
        /// <summary>
        /// Current page number, starting at 1, copied into the request's Page before each further
        /// fetch.
        /// </summary>
        private int _page = 1;
        private ObservableRangeCollection<AdvancedSearchProductDto> _productCollection = new ObservableRangeCollection<AdvancedSearchProductDto>();

        #endregion

        #region Constructors

        public ProductViewModel(string searchText, AdvancedProductSort? sort, int? catId)
        {
            try
            {
                ProductCollection = new ObservableRangeCollection<AdvancedSearchProductDto>();

                // Builds the filter from the category and title text; either may be null.
                _advancedProductFilter = new AdvancedProductFilter { CatId = catId, Title = searchText };

                _productSearch = new AdvancedSearchProductCallerDto
                {
                    Count = Count,
                    Page = _page,
                    ProductSort = sort,
                    Filter = _advancedProductFilter
                };

                // The task is discarded, so the first page loads in the background, and exceptions
                // raised after its first await are not seen by this constructor's catch.
                _ = AddProducts();

                LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public ProductViewModel(AdvancedSearchProductCallerDto productSearch)
        {
            try
            {
                ProductCollection = new ObservableRangeCollection<AdvancedSearchProductDto>();
                _productSearch = productSearch;
                // Overwrites whatever Count and Page the supplied request carried, so this view
                // model always starts at page 1 with 20 items.
                _productSearch.Count = Count;
                _productSearch.Page = _page;
                _ = AddProducts();
                LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion

        #region -- Public properties --

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public Command<object> LoadMoreItemsCommand { get; set; }

        public ObservableRangeCollection<AdvancedSearchProductDto> ProductCollection
        {
            get => _productCollection;
            set
            {
                _productCollection = value;
                OnPropertyChanged(nameof(ProductCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<PagingResultDto> LoadDataCompleted;

        #endregion

        #region Methods

        private async void LoadMoreItems(object obj)
        {
            // Drops a load-more request while the previous one is still awaiting its page.
            if (IsBusy) return;

            try
            {
                IsBusy = true;

                // The counter is advanced before the fetch, so it stays advanced even if the fetch
                // brings nothing back.
                _page++;

                _productSearch.Page = _page;

                await AddProducts();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task AddProducts()
        {
            var load = new MyLoading();

            load.Show();

            var value = await App.ServiceManager.AdvancedSearchProductAsync(_productSearch);

            load.Dismiss();

            // A missing response or missing ReturnData adds nothing and raises no
            // LoadDataCompleted.
            if (value == null || value.ReturnData == null) return;

            var data = AppUtility.Deserialize<PagingResultDto<List<AdvancedSearchProductDto>>>(value.ReturnData.ToString());

            ProductCollection.AddRange(data.Data);

            LoadDataCompleted?.Invoke(this, data);

            load.Dismiss();
        }


        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
