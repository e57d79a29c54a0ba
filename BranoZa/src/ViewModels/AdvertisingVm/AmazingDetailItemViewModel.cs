/*
 * Loads a paged list of amazing-offer products for an optional category and sort order, appending
 * each page to a bindable collection. The constructor requests page 1 immediately.
 * LoadMoreItemsCommand advances the page only when no request is in flight, and AddProducts clears
 * IsBusy once the service call returns, whatever its outcome. Each response is deserialized from
 * the returned data, and EndPageLoaded fires when the page just loaded equals the total page count
 * the server reports.
 */
using System;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Amazing;
using BranoZa.Models.Paging;
using Xamarin.Forms;

namespace BranoZa.ViewModels.AdvertisingVm
{
    public class AmazingDetailItemViewModel : INotifyPropertyChanged
    {
        //Attrubote
        #region Attribute

        private bool _isBusy;
        private readonly AmazingSort _amazingSort;
        private readonly int? _catId;
        readonly int _count = 10;
        #endregion

        private ObservableRangeCollection<AmazingProductNewDto> _amazingDetailItemViewCollection =
            new ObservableRangeCollection<AmazingProductNewDto>();

       

        public event PropertyChangedEventHandler PropertyChanged;


        //Ctor
        #region Constructor

        public AmazingDetailItemViewModel(int? catId, AmazingSort? amazingSort = null)
        {
            _catId = catId;
            // A null sort falls back to Newest, so every request carries a sort value.
            _amazingSort = amazingSort ?? AmazingSort.Newest;
            AmazingDetailItemViewCollection = new ObservableRangeCollection<AmazingProductNewDto>();
            // Not awaited, because AddProducts is async void; construction finishes before page 1
            // arrives.
            AddProducts(_page, _count);
            LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
        }

        #endregion

        //Methode
        #region Method

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                _isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        public Command<object> LoadMoreItemsCommand { get; set; }

        public ObservableRangeCollection<AmazingProductNewDto> AmazingDetailItemViewCollection
        {
            get => _amazingDetailItemViewCollection;
            set
            {
                _amazingDetailItemViewCollection = value;
                OnPropertyChanged("AmazingDetailItemViewCollection");
            }
        }
        /// <summary>
        /// Starts at 1 for the constructor's request, since field initializers run before the
        /// constructor body.
        /// </summary>
        private int _page = 1;

        #endregion

        #region MyRegion

        private void LoadMoreItems(object obj)
        {
            try
            {
                // IsBusy is set to false by AddProducts once its request completes.
                if (_isBusy)
                {
                    return;
                }
                IsBusy = true;
                _page++;

                AddProducts(_page, _count);
            }
            catch
            {
                // Because AddProducts is async void, only exceptions thrown before it reaches its
                // first await land here. In that case IsBusy is reset so the command can run
                // again.
                IsBusy = false;
            }
        }

        #endregion

        #region AddNewElemets

        private async void AddProducts(int page, int count)
        {
            MyLoading loading = new MyLoading();
            AmazingDetailCallerDto ext = new AmazingDetailCallerDto
            {
                AmazingSort = _amazingSort,
               
                CatId = _catId
            };

            PagingDto<AmazingDetailCallerDto> dto = new PagingDto<AmazingDetailCallerDto>
            {
                Page = page,
                PageCount = count,
                ExtraData = ext
            };
            loading.Show();
            ResultValue result = await App.ServiceManager.GetAmazingDetailAsync(dto);
            loading.Dismiss();
            // Cleared before the result is checked, so a null or failed response still lets the
            // next load-more through.
            IsBusy = false;
            if (result == null || !result.Status)
            {

                return;
            }

            // The returned data is serialized text of a paging wrapper, whose Data holds the
            // product list and whose TotalPage holds the page count.
            var myGeneral =
                AppUtility.Deserialize<PagingResultDto<System.Collections.Generic.List<AmazingProductNewDto>>>((result.ReturnData.ToString()));
            // Example: with TotalPage 3, loading page 3 raises EndPageLoaded. The event fires
            // before this page's items are added to the collection.
            if (page == myGeneral.TotalPage)
            {
                EndPageLoaded?.Invoke(this, EventArgs.Empty);
            }

            AmazingDetailItemViewCollection.AddRange(myGeneral.Data);
        }

        public event System.EventHandler EndPageLoaded;

        #endregion

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
