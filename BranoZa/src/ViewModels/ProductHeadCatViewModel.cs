/*
 * Fetches product categories with custom images once, when the object is built, and replaces
 * ProductCatViewCollection with them. The request carries no category id, the app build number,
 * IsProduct set to true and the product-category image part. When the reply is present and its
 * Status is true, the categories are read as JSON from ReturnData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    /// <summary>
    /// Top product categories with their custom images, for the product tab of MainPage.
    /// </summary>
    public class ProductHeadCatViewModel : INotifyPropertyChanged
    {
        private ObservableRangeCollection<ProductCat> _productCatViewCollection = new ObservableRangeCollection<ProductCat>();

        public ProductHeadCatViewModel()
        {
            // GenerateSource is async void and returns at its first await, so this catch sees only
            // exceptions thrown before the service call starts.
            try
            {
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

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
                CatId = null,
                Version = AppUtility.Tools.GetAppBuild(),
                IsProduct = true,
                ImagePart = ImagePart.ProductCatImage
            };

            load.Show();

            var productCategories = await App.ServiceManager.GetCatWithCustomImageAsync(cat);

            load.Dismiss();

            // Otherwise the collection keeps its earlier contents.
            if (productCategories == null || !productCategories.Status) return;

            var list = AppUtility.Deserialize<List<ProductCat>>(productCategories.ReturnData.ToString());
            // Assigning through the setter raises PropertyChanged, so bound views pick up the new
            // list.
            ProductCatViewCollection = new ObservableRangeCollection<ProductCat>(list);
        }
    }
}
