/*
 * Loads the order categories for one category id once, when the object is built. It replaces
 * OrderCatViewCollection with them and raises LoadCompleted with their count. GenerateSource shows
 * a loading indicator around the service call. Because GenerateSource is async void, the
 * constructor does not wait for it to finish.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.OrderVm
{
    public class OrderCatViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly int _orderCatId;

        #endregion

        #region Constructors

        public OrderCatViewModel(int orderCatId)
        {
            // This catch sees only exceptions raised before GenerateSource reaches its first
            // await; later exceptions do not come here.
            try
            {
                _orderCatId = orderCatId;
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


        private ObservableCollection<OrderCat> _orderCatViewCollection = new ObservableCollection<OrderCat>();

        public ObservableCollection<OrderCat> OrderCatViewCollection
        {
            get => _orderCatViewCollection;
            set
            {
                _orderCatViewCollection = value;
                OnPropertyChanged(nameof(OrderCatViewCollection));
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

            var orderCategories = await App.ServiceManager.GetOrderCatAsync(_orderCatId);

            load.Dismiss();

            // A null list ends the load with the collection left as it was and no LoadCompleted
            // raised.
            if (orderCategories == null) return;
            // A new collection is assigned through the setter, so bindings learn of the change
            // through PropertyChanged.
            OrderCatViewCollection = new ObservableCollection<OrderCat>(orderCategories);

            LoadCompleted?.Invoke(this, orderCategories.Count);
        }
    }
}
