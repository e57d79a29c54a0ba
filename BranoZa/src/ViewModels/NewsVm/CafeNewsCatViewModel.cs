/*
 * Loads the news categories under one parent and replaces the bindable collection with them. It
 * then reports how many arrived through LoadCompleted, so a page can react to an empty level.
 * GenerateSource starts from the constructor; calling it again reloads the same level.
 */
using System;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.NewsVm
{
    /// <summary>
    /// News categories under catId (top level when null). LoadCompleted gives their count.
    /// </summary>
    public class CafeNewsCatViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null asks for the top level.
        /// </summary>
        private readonly int? _catId;
        private ObservableRangeCollection<ProductCat> _cafeNewsCatViewCollection = new ObservableRangeCollection<ProductCat>();

        public CafeNewsCatViewModel(int? catId = null)
        {
            // GenerateSource is async void, so this try only catches what it throws before its
            // first await.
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

        public ObservableRangeCollection<ProductCat> CafeNewsCatViewCollection
        {
            get => _cafeNewsCatViewCollection;
            set
            {
                _cafeNewsCatViewCollection = value;
                OnPropertyChanged(nameof(CafeNewsCatViewCollection));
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

            // Only CatId changes between instances; the other two flags are fixed for every
            // request.
            var cat = new CatCall
            {
                CatId = _catId,
                GivAll = false,
                IsCafeNews = true
            };

            load.Show();

            var newsCategories = await App.ServiceManager.GetCatAsync(cat);

            load.Dismiss();

            // A null reply leaves the current collection in place and raises no LoadCompleted, so
            // a waiting page gets no count.
            if (newsCategories == null) return;
            // Replaced rather than added to, so a reload shows only the latest categories.
            CafeNewsCatViewCollection = new ObservableRangeCollection<ProductCat>(newsCategories);

            // A count of 0 lets the page show an empty state.
            LoadCompleted?.Invoke(this, newsCategories.Count);
        }
    }
}
