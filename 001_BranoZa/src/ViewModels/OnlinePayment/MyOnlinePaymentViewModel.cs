using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace BranoZa.ViewModels.OnlinePayment
{
    /// <summary>
    /// The signed-in user's successful (isOk) or failed online payments, page by page.
    /// </summary>
    public class MyOnlinePaymentViewModel : INotifyPropertyChanged
    {
        private const int Count = 20;
        private readonly bool _isOk;
        private bool _isBusy;
        private int _page = 1;
        private ObservableRangeCollection<PayGrid> _myOnlinePaymentCollection = new ObservableRangeCollection<PayGrid>();

        public MyOnlinePaymentViewModel(bool isOk)
        {
            _isOk = isOk;
            LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
            _ = GetDataFromService();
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

        public ObservableRangeCollection<PayGrid> MyOnlinePaymentCollection
        {
            get => _myOnlinePaymentCollection;
            set
            {
                _myOnlinePaymentCollection = value;
                OnPropertyChanged(nameof(MyOnlinePaymentCollection));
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
            var call = new ServicesCall { Page = _page, Count = Count };

            var load = new MyLoading();

            load.Show();

            var result = _isOk
                ? await App.ServiceManager.GetPaymentListOkAsync(AppUtility.GetAuthorizeCall(), call)
                : await App.ServiceManager.GetPaymentListNotOkAsync(AppUtility.GetAuthorizeCall(), call);

            load.Dismiss();

            var pays = result?.Status == true ? JsonConvert.DeserializeObject<List<PayGrid>>(result.ReturnData.ToString()) : new List<PayGrid>();
            MyOnlinePaymentCollection.AddRange(pays);

            LoadCompleted?.Invoke(this, new VmLoadCompleted { LastLoadedPage = _page, LastLoadedRowCount = pays.Count, TotalLoadedRowCount = MyOnlinePaymentCollection.Count });
        }
    }
}
