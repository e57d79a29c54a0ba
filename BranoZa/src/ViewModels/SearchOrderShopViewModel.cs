/*
 * Loads shops for the order part of the search, page by page, into an observable collection. The
 * constructor stores the category, city and sort, fetches page 1 with 20 items and binds
 * LoadMoreItemsCommand. Each load-more advances the page counter and calls GetDataFromService
 * again with the same stored criteria. Each fetch builds a Search request, shows a loading
 * indicator around the service call and appends any returned shops to ShopCollection.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.ViewModels
{
    public class SearchOrderShopViewModel : INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Category, city and sort are captured once, so every later page repeats the criteria of
        /// the first page.
        /// </summary>
        private readonly int? _catId;

        private readonly int? _city;
        private readonly int _count = 20;
        private bool _isBusy;
        /// <summary>
        /// Starts at 1 and is only ever raised by one per load-more, giving pages 1, 2, 3 and so
        /// on.
        /// </summary>
        private int _page = 1;

        private readonly Sort? _sort;

        private ObservableRangeCollection<Shop> _shopCollection = new ObservableRangeCollection<Shop>();

        #endregion

        #region Constructors

        public SearchOrderShopViewModel(int? catId, int? city, Sort? sort)
        {
            try
            {
                _catId = catId;
                _city = city;
                _sort = sort;

                ShopCollection = new ObservableRangeCollection<Shop>();

                GetDataFromService(catId, city, sort, _page, _count);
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

        public ObservableRangeCollection<Shop> ShopCollection
        {
            get => _shopCollection;
            set
            {
                _shopCollection = value;
                OnPropertyChanged(nameof(ShopCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private void LoadMoreItems(object obj)
        {
            try
            {
                IsBusy = true;

                _page++;

                // The catch only sees exceptions raised before GetDataFromService reaches its
                // first await, because that method is async void.
                GetDataFromService(_catId, _city, _sort, _page, _count);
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

        private async void GetDataFromService(int? catId, int? city, Sort? sort, int page, int count)
        {
            // Part.Order is the field that sets this search apart from the seller search; Id
            // carries the category.
            var search = new Search
            {
                Id = catId,
                Part = Part.Order,
                City = city,
                Count = count,
                Page = page,
                Sort = sort
            };

            var load = new MyLoading();

            load.Show();

            var shops = await App.ServiceManager.SearchPartAsync<Shop>(search);

            load.Dismiss();

            // A null result leaves the collection unchanged, and an empty result appends nothing.
            if (shops == null) return;

            // The results are copied into an intermediate collection before AddRange appends them
            // to the bound collection.
            var shopCollection = new ObservableCollection<Shop>(shops);

            ShopCollection.AddRange(shopCollection);
        }

        #endregion
    }
}
