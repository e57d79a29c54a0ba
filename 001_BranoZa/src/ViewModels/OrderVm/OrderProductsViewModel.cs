using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.ViewModels.OrderVm
{
    public class OrderProductsViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly int _shopId;
        private readonly int _catId;
        private readonly int _count = 20;
        private bool _isBusy;
        private int _page = 1;

        private ObservableRangeCollection<Order> _orderCollection = new ObservableRangeCollection<Order>();

        #endregion

        #region Constructors

        public OrderProductsViewModel(int shopId, int catId)
        {
            try
            {
                _shopId = shopId;
                _catId = catId;

                OrderCollection = new ObservableRangeCollection<Order>();

                GetDataFromService(_page, _count);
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

        public ObservableRangeCollection<Order> OrderCollection
        {
            get => _orderCollection;
            set
            {
                _orderCollection = value;
                OnPropertyChanged(nameof(OrderCollection));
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

        private async void GetDataFromService(int page, int count)
        {
            var search = new ProductOrderSearch
            {
                Shop = _shopId,
                CatId = _catId,
                Page = page,
                Count = count
            };

            var load = new MyLoading();

            load.Show();

            // The stored basket goes along so the products come back with the counts already in it.
            var result = await App.ServiceManager.GetOrderAsync(search, AppUtility.MyOrderBasket.GetOrdersBasket());

            load.Dismiss();

            if (result == null || !result.Result) return;

            var orders = AppUtility.Deserialize<List<Order>>(result.ErrorList);

            OrderCollection.AddRange(orders);
        }

        #endregion
    }
}
