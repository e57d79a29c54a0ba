/*
 * Fetches the sellers of one product through GetProductShopAsync behind a loading dialog. It then
 * fits each seller row to the product and the basket before showing the rows and reporting their
 * count. The constructor stores the call and the product first because GenerateSource reads both,
 * and it starts that load without waiting for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.ProductVm
{
    /// <summary>
    /// The shops that sell a product with the chosen items. Each row's stepper is bounded by the
    /// product's order limits and starts at that shop's count in the basket. LoadCompleted gives
    /// the seller count.
    /// </summary>
    public class ProductMultiSellerViewModel : INotifyPropertyChanged
    {
        private readonly ProductShopCall _productShopCall;
        private readonly Product _product;
        private ObservableRangeCollection<ProductShopView> _productShopCollection = new ObservableRangeCollection<ProductShopView>();

        public ProductMultiSellerViewModel(ProductShopCall productShopCall, Product product)
        {
            try
            {
                _productShopCall = productShopCall;
                _product = product;
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public event EventHandler<int> LoadCompleted;

        public ObservableRangeCollection<ProductShopView> ProductShopCollection
        {
            get => _productShopCollection;
            set
            {
                _productShopCollection = value;
                OnPropertyChanged(nameof(ProductShopCollection));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public async void GenerateSource()
        {
            var load = new MyLoading();

            load.Show();

            var result = await App.ServiceManager.GetProductShopAsync(_productShopCall);

            load.Dismiss();

            // Success is judged by Result here. A missing or failed reply leaves the list as it
            // was and raises no LoadCompleted.
            if (result == null || !result.Result) return;

            // On success ErrorList carries the serialized seller list.
            var shops = AppUtility.Deserialize<List<ProductShopView>>(result.ErrorList);
            // For example, for a product with MinOrder 1 and MaxOrder 5, where
            // GetProductBasketItemCount gives 2 for shop 7, this product and these items, that
            // shop's row gets MinValue 1, MaxValue 5 and Value 2.
            foreach (var shop in shops)
            {
                shop.MaxValue = _product.MaxOrder;
                shop.MinValue = _product.MinOrder;
                shop.Value = AppUtility.MyProductBasket.GetProductBasketItemCount(shop.ShopId, _product.id, shop.Items);
            }

            ProductShopCollection = new ObservableRangeCollection<ProductShopView>(shops);

            LoadCompleted?.Invoke(this, shops.Count);
        }
    }
}
