/*
 * Loads the product categories under the given category id once, when the object is built. It
 * replaces ProductCatViewCollection with them and then raises LoadCompleted with their count. The
 * request sets GivAll to false and IsProduct to true, and a loading indicator shows while the
 * request runs.
 */
using System;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    /// <summary>
    /// Sub-categories of a product category. LoadCompleted gives their count.
    /// </summary>
    public class ProductCatViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable; the value goes into the request's CatId as it is, null included.
        /// </summary>
        private readonly int? _catId;
        private ObservableRangeCollection<ProductCat> _productCatViewCollection = new ObservableRangeCollection<ProductCat>();

        public ProductCatViewModel(int? catId)
        {
            // GenerateSource is async void and returns at its first await, so this catch sees only
            // exceptions thrown before the service call starts.
            try
            {
                _catId = catId;
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public event EventHandler<int> LoadCompleted;

        public ObservableRangeCollection<ProductCat> ProductCatViewCollection
        {
            get => _productCatViewCollection;
            set
            {
                _productCatViewCollection = value;
                OnPropertyChanged(nameof(ProductCatViewCollection));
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

            var cat = new CatCall
            {
                CatId = _catId,
                GivAll = false,
                IsProduct = true
            };

            load.Show();

            var productCategories = await App.ServiceManager.GetCatAsync(cat);

            load.Dismiss();

            // A null list returns early, so the collection keeps its contents and LoadCompleted is
            // not raised.
            if (productCategories == null) return;
            // Assigning through the setter raises PropertyChanged, so bound views see the new
            // collection.
            ProductCatViewCollection = new ObservableRangeCollection<ProductCat>(productCategories);

            LoadCompleted?.Invoke(this, productCategories.Count);
        }
    }
}
