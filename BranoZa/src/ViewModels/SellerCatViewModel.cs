/*
 * Fetches shop categories once, at construction, and exposes them as an observable collection. The
 * request has no category id and sets IsNewPic and IsShop. A non-null reply replaces the whole
 * collection through the setter, which raises the change notice bound views need. A null reply
 * keeps the empty collection.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    public class SellerCatViewModel : INotifyPropertyChanged
    {
        #region Members

        private ObservableCollection<ProductCat> _sellerCatCollection = new ObservableCollection<ProductCat>();

        #endregion

        #region Constructors

        public SellerCatViewModel()
        {
            SellerCatCollection = new ObservableCollection<ProductCat>();

            GetDataFromService();
        }

        #endregion

        #region -- Public properties --

        public ObservableCollection<ProductCat> SellerCatCollection
        {
            get => _sellerCatCollection;
            set
            {
                _sellerCatCollection = value;
                OnPropertyChanged(nameof(SellerCatCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Async void with no try/catch here or in the constructor; the loading indicator is shown
        /// only around the awaited service call.
        /// </summary>
        private async void GetDataFromService()
        {
            var load = new MyLoading();

            var cat = new CatCall
            {
                CatId = null,
                IsNewPic = true,
                IsShop = true
            };

            load.Show();

            var shopCategories = await App.ServiceManager.GetCatAsync(cat);

            load.Dismiss();

            // Replacing the collection instead of adding items means a single PropertyChanged for
            // SellerCatCollection.
            if (shopCategories != null) SellerCatCollection = new ObservableCollection<ProductCat>(shopCategories);
        }

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}
