using System;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ShopVm
{
    /// <summary>
    /// Shops of a category, in the given city and its state when one is set, page by page.
    /// </summary>
    public class ShopListViewModel : INotifyPropertyChanged
    {
        private const int Count = 20;
        private readonly int? _catId;
        private readonly City _city;
        private bool _isBusy;
        private int _page = 1;
        private ObservableRangeCollection<Shop> _shopCollection = new ObservableRangeCollection<Shop>();

        public ShopListViewModel(int? catId, City city)
        {
            try
            {
                _catId = catId;
                _city = city;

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
        public event EventHandler<VmLoadCompleted> LoadCompleted;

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
            var search = new Search
            {
                Id = _catId,
                Part = Part.Shop,
                City = _city?.id,
                State = _city?.StateId,
                Page = _page,
                Count = Count
            };

            var load = new MyLoading();

            load.Show();

            var shops = await App.ServiceManager.SearchPartAsync<Shop>(search);

            load.Dismiss();

            if (shops == null) return;

            ShopCollection.AddRange(shops);

            LoadCompleted?.Invoke(this, new VmLoadCompleted { LastLoadedPage = _page, LastLoadedRowCount = shops.Count, TotalLoadedRowCount = ShopCollection.Count });
        }
    }
}
