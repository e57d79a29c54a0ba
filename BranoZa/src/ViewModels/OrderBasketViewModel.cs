using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    public class OrderBasketViewModel : INotifyPropertyChanged
    {
        #region Members

        private ObservableRangeCollection<OrderBasketViewJoin> _orderBasketJoinCollection = new ObservableRangeCollection<OrderBasketViewJoin>();

        #endregion

        #region Constructors

        public OrderBasketViewModel()
        {
            try
            {
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion

        #region -- Public properties --

        /// <summary>
        /// The basket stored on the device, as it was sent for this load.
        /// </summary>
        public OrderBasketView OrderBasket { get; private set; }

        public ObservableRangeCollection<OrderBasketViewJoin> OrderBasketJoinCollection
        {
            get => _orderBasketJoinCollection;
            set
            {
                _orderBasketJoinCollection = value;
                OnPropertyChanged(nameof(OrderBasketJoinCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<int> LoadCompleted;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public async void GenerateSource()
        {
            OrderBasket = AppUtility.MyOrderBasket.GetOrdersBasket();

            // No basket or no lines is an empty basket: the pages show their empty state. The yield
            // lets the page subscribe to LoadCompleted first.
            if (OrderBasket?.Detailes == null || OrderBasket.Detailes.Count == 0)
            {
                await System.Threading.Tasks.Task.Yield();
                LoadCompleted?.Invoke(this, 0);
                return;
            }

            var load = new MyLoading();

            load.Show();

            var result = await App.ServiceManager.GetOrderBasketAsync(OrderBasket);

            load.Dismiss();

            if (result == null || !result.Result) return;

            // The lines joined with their products come as JSON in ErrorList.
            var lines = AppUtility.Deserialize<List<OrderBasketViewJoin>>(result.ErrorList);
            OrderBasketJoinCollection.AddRange(lines);

            LoadCompleted?.Invoke(this, lines.Count);
        }

        #endregion
    }
}
