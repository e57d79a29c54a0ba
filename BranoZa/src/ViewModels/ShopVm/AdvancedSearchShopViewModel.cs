/*
 * Runs a paged advanced shop search and collects the results for a list view. The constructor
 * fills the one caller request with the given filter, 20 items, page 1 and the authorize data from
 * AppUtility.GetAuthorizeCall. It then starts the first fetch and binds LoadMoreItemsCommand.
 * Load-more raises the request's own Page by one and awaits another fetch, while IsBusy blocks
 * overlaps. Each fetch deserializes a paging result, appends its Data and raises
 * LoadDataCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.ShopSearch;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ShopVm
{
    public class AdvancedSearchShopViewModel : INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// The one request object reused for every page; only its Page changes after construction,
        /// so filter and authorization stay fixed.
        /// </summary>
        private readonly AdvancedSearchShopsCallerDto _advancedSearchShopCallerDto = new AdvancedSearchShopsCallerDto();
        private bool _isBusy;
        private ObservableRangeCollection<AdvancedSearchShopsDto> _advancedSearchShopCollection = new ObservableRangeCollection<AdvancedSearchShopsDto>();
        #endregion
        #region Constructors

        public AdvancedSearchShopViewModel(AdvancedSearchShopsFilter advancedShopFilter)
        {
            try
            {
                // Authorization is read once here and reused for all later pages.
                var authorizeResult = AppUtility.GetAuthorizeCall();

                _advancedSearchShopCallerDto.Filter = advancedShopFilter;
                _advancedSearchShopCallerDto.Count = 20;
                _advancedSearchShopCallerDto.Page = 1;
                _advancedSearchShopCallerDto.AuthorizeCall = authorizeResult;

                AdvancedSearchShopCollection = new ObservableRangeCollection<AdvancedSearchShopsDto>();

                _ = GetDataFromServer();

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

        public ObservableRangeCollection<AdvancedSearchShopsDto> AdvancedSearchShopCollection
        {
            get => _advancedSearchShopCollection;
            set
            {
                _advancedSearchShopCollection = value;
                OnPropertyChanged(nameof(AdvancedSearchShopCollection));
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
            // Ignores the command while a fetch is being awaited, so pages are requested one at a
            // time.
            if (IsBusy) return;

            try
            {
                IsBusy = true;

                // The page number lives only in the request: page 1 becomes 2 on the first
                // load-more and 3 on the second.
                _advancedSearchShopCallerDto.Page = ++_advancedSearchShopCallerDto.Page;

                // Failures during the fetch, including deserialization, are swallowed by the catch
                // below, and IsBusy is still cleared.
                await GetDataFromServer();
            }
            catch
            {
                // ignored
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task GetDataFromServer()
        {
            var load = new MyLoading();

            load.Show();

            var value = await App.ServiceManager.AdvancedSearchShopsAsync(_advancedSearchShopCallerDto);

            load.Dismiss();

            // Only a null response stops here; any other response goes on to have its ReturnData
            // deserialized.
            if (value == null) return;

            var data = AppUtility.Deserialize<PagingResultDto<List<AdvancedSearchShopsDto>>>(value.ReturnData.ToString());

            AdvancedSearchShopCollection.AddRange(data.Data);

            LoadDataCompleted?.Invoke(this, data);
        }


        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
