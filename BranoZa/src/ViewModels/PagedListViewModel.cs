using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models.MyModels;
using Xamarin.Forms;

namespace BranoZa.ViewModels
{
    /// <summary>
    /// A list the server gives 20 rows a page, the next page loaded when the list asks for more
    /// (with oneLoadAtATime, only when no page is loading). A view model names its rows and
    /// fetches a page; LoadCompleted tells what each load added.
    /// </summary>
    public abstract class PagedListViewModel<T> : INotifyPropertyChanged
    {
        #region Members

        private readonly int _count = 20;
        private bool _isBusy;
        private int _page = 1;

        #endregion

        #region Constructors

        protected PagedListViewModel(bool oneLoadAtATime = false)
        {
            LoadMoreItemsCommand = oneLoadAtATime ? new Command<object>(LoadMoreItemsInTurn) : new Command<object>(LoadMoreItems);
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

        protected ObservableRangeCollection<T> Rows { get; } = new ObservableRangeCollection<T>();

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<VmLoadCompleted> LoadCompleted;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// The rows of the page, or null when the server gives none.
        /// </summary>
        protected abstract Task<List<T>> GetPage(int page, int count);

        private void LoadMoreItems(object obj)
        {
            try
            {
                IsBusy = true;

                _page++;

                GetDataFromService(_page, _count);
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
        /// Busy until the next page has come; asked again meanwhile, it loads nothing.
        /// </summary>
        private async void LoadMoreItemsInTurn(object obj)
        {
            if (IsBusy) return;

            try
            {
                IsBusy = true;
                _page++;
                await LoadPage(_page, _count);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads the first page; a view model calls it once its own fields are set.
        /// </summary>
        protected void LoadFirstPage() => GetDataFromService(_page, _count);

        private async void GetDataFromService(int page, int count) => await LoadPage(page, count);

        private async Task LoadPage(int page, int count)
        {
            var load = new MyLoading();

            load.Show();

            var rows = await GetPage(page, count);

            load.Dismiss();

            if (rows == null) return;

            Rows.AddRange(rows);

            LoadCompleted?.Invoke(this, new VmLoadCompleted { LastLoadedRowCount = rows.Count, TotalLoadedRowCount = Rows.Count, LastLoadedPage = page });
        }

        #endregion
    }
}
