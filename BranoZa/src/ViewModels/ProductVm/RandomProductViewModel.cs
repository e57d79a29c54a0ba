/*
 * Loads one product list when constructed, behind a loading dialog, and exposes it as
 * ProductCollection. GenerateSource fetches through the virtual LoadProducts with the stored
 * ServicesCall, so a subclass such as LikeProductViewModel changes only which service fills the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.ProductVm
{
    /// <summary>
    /// Random products for the product page.
    /// </summary>
    public class RandomProductViewModel : INotifyPropertyChanged
    {
        private readonly ServicesCall _servicesCall;
        private ObservableRangeCollection<Product> _productCollection = new ObservableRangeCollection<Product>();

        public RandomProductViewModel(ServicesCall servicesCall)
        {
            try
            {
                _servicesCall = servicesCall;
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public ObservableRangeCollection<Product> ProductCollection
        {
            get => _productCollection;
            set
            {
                _productCollection = value;
                OnPropertyChanged(nameof(ProductCollection));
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

            var products = await LoadProducts(_servicesCall);

            load.Dismiss();

            // A null reply keeps the current collection, which is empty after construction.
            if (products == null) return;
            ProductCollection = new ObservableRangeCollection<Product>(products);
        }

        /// <summary>
        /// The base constructor reaches this through GenerateSource before a subclass constructor
        /// body runs, so an override must rely only on its argument, not on its own fields.
        /// </summary>
        protected virtual Task<List<Product>> LoadProducts(ServicesCall servicesCall) => App.ServiceManager.GetRandomProductsAsync(servicesCall);
    }
}
