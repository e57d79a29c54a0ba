/*
 * Loads order categories with their custom images once, when the object is built, and puts them in
 * OrderCatViewCollection. GenerateSource builds a request that has no category id and carries the
 * app build number. It shows a loading indicator around the service call and, on success, reads
 * the categories as JSON from the reply's ReturnData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.OrderVm
{
    public class OrderHeadCatViewModel : INotifyPropertyChanged
    {
        #region Constructors

        public OrderHeadCatViewModel()
        {
            // GenerateSource is async void, so this catch sees only exceptions thrown before its
            // first await.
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
        #region Members

        private ObservableCollection<OrderCat> _orderCatViewCollection = new ObservableCollection<OrderCat>();

        #endregion

        #region -- Public properties --

        public ObservableCollection<OrderCat> OrderCatViewCollection
        {
            get => _orderCatViewCollection;
            set
            {
                _orderCatViewCollection = value;
                OnPropertyChanged(nameof(OrderCatViewCollection));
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

        public async void GenerateSource()
        {
            var load = new MyLoading();

            var cat = new OrderCatCall
            {
                CatId = null,
                Version = AppUtility.Tools.GetAppBuild()
            };

            load.Show();

            var orderCategories = await App.ServiceManager.GetOrderCatWithCustomImageAsync(cat);

            load.Dismiss();

            // On a null reply or a false Status, the collection keeps what it had.
            if (orderCategories == null || !orderCategories.Status) return;

            var list = AppUtility.Deserialize<List<OrderCat>>(orderCategories.ReturnData.ToString());
            // Assigning a new collection through the setter raises PropertyChanged, so bound lists
            // pick up the replacement.
            OrderCatViewCollection = new ObservableCollection<OrderCat>(list);
        }
        #endregion
    }
}
