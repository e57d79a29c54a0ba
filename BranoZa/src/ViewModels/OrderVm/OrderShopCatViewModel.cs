/*
 * Loads one shop's menu sections once, when the object is built, into OrderShopCatViewCollection
 * and raises LoadCompleted with their count. The shop id is stored before GenerateSource runs,
 * because the service call reads it. A loading indicator shows while the call is pending.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.OrderVm
{
    public class OrderShopCatViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly int _shopId;

        #endregion

        #region Constructors

        public OrderShopCatViewModel(int shopId)
        {
            // GenerateSource is async void and returns at its first await, so this catch sees only
            // exceptions thrown before the service call starts.
            try
            {
                _shopId = shopId;
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion
        #region Events

        public event EventHandler<int> LoadCompleted;

        #endregion


        private ObservableCollection<OrderShopCat> _orderShopCatViewCollection = new ObservableCollection<OrderShopCat>();

        public ObservableCollection<OrderShopCat> OrderShopCatViewCollection
        {
            get => _orderShopCatViewCollection;
            set
            {
                _orderShopCatViewCollection = value;
                OnPropertyChanged(nameof(OrderShopCatViewCollection));
            }
        }

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        public async void GenerateSource()
        {
            var load = new MyLoading();

            load.Show();

            var result = await App.ServiceManager.GetOrderShopCatAsync(_shopId);

            load.Dismiss();

            // The menu sections come as JSON in ErrorList, as in the other order-service replies.
            if (result == null || !result.Result) return;

            var shopCategories = AppUtility.Deserialize<List<OrderShopCat>>(result.ErrorList);
            // The new collection replaces the old one through the setter, which raises
            // PropertyChanged for bindings.
            OrderShopCatViewCollection = new ObservableCollection<OrderShopCat>(shopCategories);

            // LoadCompleted is raised only after a successful reply, and it carries the number of
            // sections just loaded.
            LoadCompleted?.Invoke(this, shopCategories.Count);
        }
    }
}
