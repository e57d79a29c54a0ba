/*
 * Holds a paged list of slider images for one fixed category and fills it from the service
 * manager. The constructor starts loading page 1 right away. Each execution of
 * LoadMoreItemsCommand advances the page counter and appends the next batch, and IsBusy drops
 * repeat requests that arrive before the previous one finishes. LoadDataCompleted reports how many
 * items each successful request added.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.ViewModels.AdvertisingVm
{
    public class AdvertisingListViewModel : INotifyPropertyChanged
    {
        //Attrubote
        #region Attribute

        private bool _isBusy;

        /// <summary>
        /// Sent as Cat on every request and never changed, so every batch asks for this category
        /// with a page size of _count.
        /// </summary>
        private readonly int? _catId = 81;
        readonly int _count = 20;

        #endregion

        private ObservableRangeCollection<SliderImage> _advertisingListCollection =
            new ObservableRangeCollection<SliderImage>();

        public event PropertyChangedEventHandler PropertyChanged;


        //Ctor
        #region Constructor

        public AdvertisingListViewModel()
        {
            AdvertisingListCollection = new ObservableRangeCollection<SliderImage>();
            // Started without being awaited, so construction returns before page 1 arrives. _page
            // is already 1 here because field initializers run before the constructor body, even
            // though the field is declared further down.
            LoadFirst();
            LoadMoreItemsCommand = new Command<object>(LoadMoreItems);
        }

        private async void LoadFirst()
        {
            await GetDataFromServer(_page, _count);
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

        public ObservableRangeCollection<SliderImage> AdvertisingListCollection
        {
            get => _advertisingListCollection;
            set
            {
                _advertisingListCollection = value;
                OnPropertyChanged("AdvertisingListCollection");
            }
        }

        /// <summary>
        /// Holds the page last requested. It is incremented before each load-more call, so the
        /// second batch asks for page 2.
        /// </summary>
        private int _page = 1;

        public event System.EventHandler<int> LoadDataCompleted;

        #endregion

        #region MyRegion

        private async void LoadMoreItems(object obj)
        {
            if (IsBusy)
            {
                return;
            }

            try
            {
                IsBusy = true;
                _page++;
                // Any exception here is swallowed, but finally still clears IsBusy so a later
                // scroll can call again. _page keeps its new value, so the next call moves on to
                // the following page.
                await GetDataFromServer(_page, _count);
            }
            catch
            {
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region AddNewElemets

        private async Task GetDataFromServer(int page, int count)
        {
            MyLoading loading = new MyLoading();
            ServicesCall servicesCall = new ServicesCall
            {
                Cat = _catId,
                Count = count,
                Page = page
            };
            
            loading.Show();
            List<SliderImage> result = await App.ServiceManager.GetSlidesAsync(servicesCall);
            loading.Dismiss();
            // A null result leaves the collection untouched and raises no LoadDataCompleted event.
            if (result == null)
            {
                
                return;
            }

            AdvertisingListCollection.AddRange(result);
            // Raised with the number of items just added. A value of zero means the server
            // returned an empty page.
            LoadDataCompleted?.Invoke(this,result.Count);

        }

        #endregion

        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
