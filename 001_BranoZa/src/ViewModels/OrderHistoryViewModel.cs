using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using BranoZa.Models.Paging;
using Xamarin.Forms;

namespace BranoZa.ViewModels
{
    public class OrderHistoryViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly FactorStatus _factorStatus;
        private readonly int _count = 20;
        private bool _isBusy;
        private int _page = 1;

        private ObservableRangeCollection<FactorJoinView> _factorCollection = new ObservableRangeCollection<FactorJoinView>();

        #endregion

        #region Constructors

        public OrderHistoryViewModel(FactorStatus factorStatus)
        {
            try
            {
                _factorStatus = factorStatus;

                FactorCollection = new ObservableRangeCollection<FactorJoinView>();

                GetDataFromService(_page, _count);
                LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion

        #region -- Public properties --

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

        public ObservableRangeCollection<FactorJoinView> FactorCollection
        {
            get => _factorCollection;
            set
            {
                _factorCollection = value;
                OnPropertyChanged(nameof(FactorCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<VmLoadCompleted> LoadCompleted;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private void LoadMoreItems(object obj)
        {
            try
            {
                IsBusy = true;

                _page++;

                GetDataFromService(_page, _count);
            }
            catch
            {
                // ignored
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async void GetDataFromService(int page, int count)
        {
            var factorJoinCall = new FactorJoinCall
            {
                Page = page,
                PageCount = count,
                Count = count,
                FactorStatus = _factorStatus
            };

            var load = new MyLoading();

            load.Show();

            var result = await App.ServiceManager.GetFactorsNewAsync(AppUtility.GetAuthorizeCall(), factorJoinCall);

            load.Dismiss();

            if (result == null || !result.Status) return;

            var factors = AppUtility.Deserialize<PagingResultDto<List<FactorJoinView>>>(result.ReturnData.ToString());

            FactorCollection.AddRange(factors.Data);

            LoadCompleted?.Invoke(this, new VmLoadCompleted { LastLoadedRowCount = factors.Data.Count, TotalLoadedRowCount = FactorCollection.Count, LastLoadedPage = page });
        }

        #endregion
    }
}
