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
    /// <summary>
    /// The results of an advanced search, 20 a page, the next page loaded when the list asks for
    /// more and none is loading. A view model names its results and sends the search of a page;
    /// LoadDataCompleted gives each page's paging.
    /// </summary>
    public abstract class AdvancedSearchViewModel<T> : INotifyPropertyChanged
    {
        #region Members

        private readonly int _count = 20;
        private bool _isBusy;
        private int _page = 1;

        #endregion

        #region Constructors

        protected AdvancedSearchViewModel()
        {
            LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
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

        protected ObservableRangeCollection<T> Results { get; } = new ObservableRangeCollection<T>();

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<PagingResultDto> LoadDataCompleted;

        #endregion

        #region Methods

        /// <summary>
        /// Sends the search for the page of count results.
        /// </summary>
        protected abstract Task<ResultValue> Search(int page, int count);

        private async void LoadMoreItems(object obj)
        {
            if (IsBusy) return;

            try
            {
                IsBusy = true;

                _page++;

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

        /// <summary>
        /// Loads the current page; a view model calls it for the first page once its search is set.
        /// </summary>
        protected async Task GetDataFromServer()
        {
            var load = new MyLoading();

            load.Show();

            var value = await Search(_page, _count);

            load.Dismiss();

            if (value == null) return;

            var data = AppUtility.Deserialize<PagingResultDto<List<T>>>(value.ReturnData.ToString());

            Results.AddRange(data.Data);

            LoadDataCompleted?.Invoke(this, data);
        }

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
