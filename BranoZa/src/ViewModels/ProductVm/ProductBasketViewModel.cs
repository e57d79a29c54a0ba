/*
 * Keeps the basket lines in one bindable collection and reports their count through LoadCompleted
 * once they are known. The parameterless path reads the stored basket, attaches the current
 * authorization and posts it to GetBasketNewAsync behind a loading dialog. A successful reply is
 * written back to the stored basket before it replaces the collection. The list constructor skips
 * the server and the stored basket entirely.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ProductVm
{
    /// <summary>
    /// Lines of the product basket. Without a list, the stored basket is sent to the server, which
    /// fills in titles, prices and send options; its reply replaces the stored basket.
    /// LoadCompleted gives the line count.
    /// </summary>
    public class ProductBasketViewModel : INotifyPropertyChanged
    {
        private ObservableRangeCollection<ProductBasketDetailesView> _productBasketCollection = new ObservableRangeCollection<ProductBasketDetailesView>();

        public ProductBasketViewModel()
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

        public ProductBasketViewModel(List<ProductBasketDetailesView> productBasketDetails)
        {
            // The list is copied into a new collection, so later changes to the caller's list do
            // not reach the view.
            ProductBasketCollection = new ObservableRangeCollection<ProductBasketDetailesView>(productBasketDetails);
            // Raised after the caller has subscribed.
            Device.BeginInvokeOnMainThread(() => LoadCompleted?.Invoke(this, ProductBasketCollection.Count));
        }

        public event EventHandler<int> LoadCompleted;

        public ObservableRangeCollection<ProductBasketDetailesView> ProductBasketCollection
        {
            get => _productBasketCollection;
            // Each load replaces the collection rather than refilling it, so this setter raises
            // PropertyChanged for bindings to pick up the new one.
            set
            {
                _productBasketCollection = value;
                OnPropertyChanged(nameof(ProductBasketCollection));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public async void GenerateSource()
        {
            var basket = AppUtility.MyProductBasket.GetProductBasket();
            // A missing basket, a missing line list or an empty one reports 0 without a server
            // call.
            if (basket?.ProductBasketDetailesView == null || basket.ProductBasketDetailesView.Count == 0)
            {
                // Raised after the caller has subscribed.
                Device.BeginInvokeOnMainThread(() => LoadCompleted?.Invoke(this, 0));
                return;
            }

            basket.User = AppUtility.GetAuthorizeCall();

            var load = new MyLoading();

            load.Show();

            var result = await App.ServiceManager.GetBasketNewAsync(basket);

            load.Dismiss();

            // A missing or failed reply leaves the collection and the stored basket as they were
            // and raises no LoadCompleted.
            if (result == null || !result.Status) return;

            basket = AppUtility.Deserialize<ProductBasket>(result.ReturnData.ToString());
            AppUtility.MyProductBasket.SetProductBasket(basket);

            ProductBasketCollection = new ObservableRangeCollection<ProductBasketDetailesView>(basket.ProductBasketDetailesView);

            LoadCompleted?.Invoke(this, ProductBasketCollection.Count);
        }
    }
}
