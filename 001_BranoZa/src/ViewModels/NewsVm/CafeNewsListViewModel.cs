using System;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.CafeNews;
using Xamarin.Forms;

namespace BranoZa.ViewModels.NewsVm
{
    /// <summary>
    /// News of a category, page by page, optionally limited to a city and its state.
    /// </summary>
    public class CafeNewsListViewModel : INotifyPropertyChanged
    {
        private readonly Search _search;
        private bool _isBusy;
        private ObservableRangeCollection<CafeNews> _cafeNewsCollection = new ObservableRangeCollection<CafeNews>();

        public CafeNewsListViewModel(int? catId, City city)
            : this(new Search { Id = catId, City = city?.id, State = city?.StateId, Part = Part.CafeNews, Page = 1, Count = 20 })
        {
        }

        public CafeNewsListViewModel(Search search)
        {
            try
            {
                _search = search;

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

        public ObservableRangeCollection<CafeNews> CafeNewsCollection
        {
            get => _cafeNewsCollection;
            set
            {
                _cafeNewsCollection = value;
                OnPropertyChanged(nameof(CafeNewsCollection));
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
                _search.Page++;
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

            var news = await App.ServiceManager.SearchPartAsync<CafeNews>(_search);

            load.Dismiss();

            if (news == null) return;

            CafeNewsCollection.AddRange(news);
        }
    }
}
