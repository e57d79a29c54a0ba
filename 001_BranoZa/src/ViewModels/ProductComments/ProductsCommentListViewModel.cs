using System;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using BranoZa.Models.Paging;
using BranoZa.Models.ProductComments;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ProductComments
{
    public class ProductsCommentListViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly int _count = 20;
        private bool _isBusy;
        private int _page = 1;

        private ObservableRangeCollection<MyCommentProductView> _myCommentProductCollection = new ObservableRangeCollection<MyCommentProductView>();

        #endregion

        #region Constructors

        public ProductsCommentListViewModel()
        {
            try
            {
                MyCommentProductCollection = new ObservableRangeCollection<MyCommentProductView>();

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

        public ObservableRangeCollection<MyCommentProductView> MyCommentProductCollection
        {
            get => _myCommentProductCollection;
            set
            {
                _myCommentProductCollection = value;
                OnPropertyChanged(nameof(MyCommentProductCollection));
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
            var pagingCallerDto = new PagingCallerDto<AuthorizeCall>
            {
                Page = page,
                PageCount = count,
                ExtraData = AppUtility.GetAuthorizeCall()
            };

            var load = new MyLoading();

            load.Show();

            var result = await App.ServiceManager.GetMyProductCommentsAsync(pagingCallerDto);

            load.Dismiss();

            if (result?.Data == null) return;

            MyCommentProductCollection.AddRange(result.Data);

            LoadCompleted?.Invoke(this, new VmLoadCompleted { LastLoadedRowCount = result.Data.Count, TotalLoadedRowCount = MyCommentProductCollection.Count, LastLoadedPage = page });
        }

        #endregion
    }
}
