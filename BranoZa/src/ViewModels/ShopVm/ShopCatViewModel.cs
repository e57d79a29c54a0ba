/*
 * Loads the shop subcategories of one category and reports how many arrived. The constructor
 * stores the category id and calls GenerateSource, which requests categories with GivAll false and
 * IsShop true. On a non-null reply it replaces ShopCatViewCollection and then raises LoadCompleted
 * with the item count.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ShopVm
{
    public class ShopCatViewModel: INotifyPropertyChanged
    {
        #region Members

        /// <summary>
        /// Category whose children are requested; null is passed on to the service as is.
        /// </summary>
        private readonly int? _catId;

        #endregion

        #region Constructors

        public ShopCatViewModel(int? catId)
        {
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

        #endregion
        #region Events

        /// <summary>
        /// Raised only after a non-null reply and carries the number of categories, which may be 0.
        /// </summary>
        public event EventHandler<int> LoadCompleted;

        #endregion


        private ObservableCollection<ProductCat> _shopCatViewCollection = new ObservableCollection<ProductCat>();

        public ObservableCollection<ProductCat> ShopCatViewCollection
        {
            get => _shopCatViewCollection;
            set
            {
                _shopCatViewCollection = value;
                OnPropertyChanged(nameof(ShopCatViewCollection));
            }
        }

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        /// <summary>
        /// Public, so it can be called again to reload; each call replaces the collection rather
        /// than appending to it.
        /// </summary>
        public async void GenerateSource()
        {
            var load = new MyLoading();

            var cat = new CatCall
            {
                CatId = _catId,
                GivAll = false,
                IsShop = true
            };

            load.Show();

            var shopCategories = await App.ServiceManager.GetCatAsync(cat);

            load.Dismiss();

            // A null reply leaves the previous collection in place and raises no LoadCompleted.
            if (shopCategories == null) return;
            ShopCatViewCollection = new ObservableCollection<ProductCat>(shopCategories);

            LoadCompleted?.Invoke(this, shopCategories.Count);
        }
    }
}
