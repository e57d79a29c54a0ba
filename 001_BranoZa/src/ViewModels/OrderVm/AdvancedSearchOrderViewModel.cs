using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.OrderSearch;
using Xamarin.Forms;

namespace BranoZa.ViewModels.OrderVm
{
    public class AdvancedSearchOrderViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly AdvancedSearchOrdersCallerDto _advancedSearchOrderCallerDto = new AdvancedSearchOrdersCallerDto();
        private bool _isBusy;
        private ObservableRangeCollection<AdvancedSearchOrdersDto> _advancedSearchOrderCollection = new ObservableRangeCollection<AdvancedSearchOrdersDto>();
        #endregion
        #region Constructors

        public AdvancedSearchOrderViewModel(AdvancedSearchOrdersFilter advancedOrderFilter)
        {
            try
            {
                var authorizeResult = AppUtility.GetAuthorizeCall();

                _advancedSearchOrderCallerDto.Filter = advancedOrderFilter;
                _advancedSearchOrderCallerDto.Count = 20;
                _advancedSearchOrderCallerDto.Page = 1;
                _advancedSearchOrderCallerDto.AuthorizeCall = authorizeResult;

                AdvancedSearchOrderCollection = new ObservableRangeCollection<AdvancedSearchOrdersDto>();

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

        public ObservableRangeCollection<AdvancedSearchOrdersDto> AdvancedSearchOrderCollection
        {
            get => _advancedSearchOrderCollection;
            set
            {
                _advancedSearchOrderCollection = value;
                OnPropertyChanged(nameof(AdvancedSearchOrderCollection));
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
            if (IsBusy) return;

            try
            {
                IsBusy = true;

                _advancedSearchOrderCallerDto.Page = ++_advancedSearchOrderCallerDto.Page;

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

            var value = await App.ServiceManager.AdvancedSearchOrderAsync(_advancedSearchOrderCallerDto);

            load.Dismiss();

            if (value == null) return;

            var data = AppUtility.Deserialize<PagingResultDto<List<AdvancedSearchOrdersDto>>>(value.ReturnData.ToString());

            AdvancedSearchOrderCollection.AddRange(data.Data);

            LoadDataCompleted?.Invoke(this, data);
        }


        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
