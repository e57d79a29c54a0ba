using System;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.ProductVm
{
    /// <summary>
    /// Products like the one whose id is sent as Cat.
    /// </summary>
    public class LikeProductViewModel : INotifyPropertyChanged
    {
        private readonly ServicesCall _servicesCall;
        private ObservableRangeCollection<Product> _productCollection = new ObservableRangeCollection<Product>();

        public LikeProductViewModel(ServicesCall servicesCall)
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

            var products = await App.ServiceManager.GetLikeProductsAsync(_servicesCall);

            load.Dismiss();

            if (products == null) return;
            ProductCollection = new ObservableRangeCollection<Product>(products);
        }
    }
}
