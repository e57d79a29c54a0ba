/*
 * Loads the top-level shop categories with a custom image part and exposes them for binding.
 * GenerateSource, called from the constructor, sends a request with no category id, the app build
 * as Version, IsShop set and ImagePart.ShopCatImage. It then parses the reply's ReturnData with
 * Json.NET and replaces the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Library;
using BranoZa.Models;
using Newtonsoft.Json;

namespace BranoZa.ViewModels.ShopVm
{
    public class ShopHeadCatViewModel : INotifyPropertyChanged
    {
        #region Constructors

        public ShopHeadCatViewModel()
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
        #region Members

        private ObservableCollection<ProductCat> _shopCatViewCollection = new ObservableCollection<ProductCat>();

        #endregion

        #region -- Public properties --

        public ObservableCollection<ProductCat> ShopCatViewCollection
        {
            get => _shopCatViewCollection;
            set
            {
                _shopCatViewCollection = value;
                OnPropertyChanged(nameof(ShopCatViewCollection));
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

        /// <summary>
        /// Async void, so the constructor's catch only sees failures raised before the first await.
        /// </summary>
        public async void GenerateSource()
        {
            var load = new MyLoading();

            var cat = new CatCall
            {
                CatId = null,
                Version = AppUtility.Tools.GetAppBuild(),
                IsShop = true,
                ImagePart = ImagePart.ShopCatImage
            };

            load.Show();

            var shopCategories = await App.ServiceManager.GetCatWithCustomImageAsync(cat);

            load.Dismiss();

            // Stops on a null reply or on one whose Status is false, leaving the current
            // collection as it is.
            if (shopCategories == null || !shopCategories.Status) return;

			// ReturnData is turned into a string with ToString and parsed as a JSON list of
			// ProductCat.
			var list = JsonConvert.DeserializeObject<System.Collections.Generic.List<ProductCat>>(shopCategories.ReturnData.ToString());
            ShopCatViewCollection = new ObservableCollection<ProductCat>(list);
        }
        #endregion
    }
}
