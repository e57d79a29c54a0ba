using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.Models.NewsSearch;
using Xamarin.Forms;

namespace BranoZa.ViewModels.NewsVm
{
    public class AdvancedSearchCafeNewsViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly AdvancedSearchCafeNewsCallerDto _advancedSearchCafeNewsCallerDto = new AdvancedSearchCafeNewsCallerDto();
        private bool _isBusy;
        private ObservableRangeCollection<AdvancedSearchCafeNewsDto> _advancedSearchCafeNewsCollection = new ObservableRangeCollection<AdvancedSearchCafeNewsDto>();
        #endregion
        #region Constructors

        public AdvancedSearchCafeNewsViewModel(AdvancedSearchCafeNewsFilter advancedCafeNewsFilter)
        {
            try
            {
                var authorizeResult = AppUtility.GetAuthorizeCall();

                _advancedSearchCafeNewsCallerDto.Filter = advancedCafeNewsFilter;
                _advancedSearchCafeNewsCallerDto.Count = 20;
                _advancedSearchCafeNewsCallerDto.Page = 1;
                _advancedSearchCafeNewsCallerDto.AuthorizeCall = authorizeResult;

                AdvancedSearchCafeNewsCollection = new ObservableRangeCollection<AdvancedSearchCafeNewsDto>();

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

        public ObservableRangeCollection<AdvancedSearchCafeNewsDto> AdvancedSearchCafeNewsCollection
        {
            get => _advancedSearchCafeNewsCollection;
            set
            {
                _advancedSearchCafeNewsCollection = value;
                OnPropertyChanged(nameof(AdvancedSearchCafeNewsCollection));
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

                _advancedSearchCafeNewsCallerDto.Page = ++_advancedSearchCafeNewsCallerDto.Page;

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

            var value = await App.ServiceManager.AdvancedSearchCafeNewsAsync(_advancedSearchCafeNewsCallerDto);

            load.Dismiss();

            if (value == null) return;

            var data = AppUtility.Deserialize<PagingResultDto<List<AdvancedSearchCafeNewsDto>>>(value.ReturnData.ToString());

            AdvancedSearchCafeNewsCollection.AddRange(data.Data);

            LoadDataCompleted?.Invoke(this, data);
        }


        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
