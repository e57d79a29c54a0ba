using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ShopVm
{
    /// <summary>
    /// A shop strip of MainPage. Sponsored lists come from the sponsor shops service; the others
    /// are a search of the given part in the given sort order.
    /// </summary>
    public class SpShopViewModel : INotifyPropertyChanged
    {
        private const int Count = 20;
        private readonly int? _catId;
        private readonly Part _part;
        private readonly Sort _sort;
        private readonly bool _isSponsored;
        private bool _isBusy;
        private int _page = 1;
        private ObservableRangeCollection<Shop> _shopCollection = new ObservableRangeCollection<Shop>();

        public SpShopViewModel(int? catId, Part part, Sort sort, bool isSponsored)
        {
            try
            {
                _catId = catId;
                _part = part;
                _sort = sort;
                _isSponsored = isSponsored;

                _ = GetDataFromService();

                LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public Command<object> LoadMoreItemsCommand { get; set; }

        public ObservableRangeCollection<Shop> ShopCollection
        {
            get => _shopCollection;
            set
            {
                _shopCollection = value;
                OnPropertyChanged(nameof(ShopCollection));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private async void LoadMoreItems(object obj)
        {
            if (IsBusy) return;

            try
            {
                IsBusy = true;
                _page++;
                await GetDataFromService();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task GetDataFromService()
        {
            var load = new MyLoading();

            load.Show();

            List<Shop> shops;
            if (_isSponsored)
                shops = await App.ServiceManager.GetSponsorShopsAsync(new ServicesCall { Cat = _catId, Page = _page, Count = Count });
            else
                shops = await App.ServiceManager.SearchPartAsync<Shop>(new Search { Id = _catId, Part = _part, Sort = _sort, Page = _page, Count = Count });

            load.Dismiss();

            if (shops == null) return;

            ShopCollection.AddRange(shops);
        }
    }
}
