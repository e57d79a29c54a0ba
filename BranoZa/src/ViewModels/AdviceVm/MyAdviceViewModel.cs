/*
 * Pages through the current user's questions, requested with the authorization data from
 * AppUtility, and appends each batch of AdviserMasterView items to a bindable collection. The
 * constructor requests page 1, and LoadMoreItemsCommand increments the page and requests the next
 * one. After a successful response, LoadCompleted reports the batch size, the running total and
 * the page number.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;
using Xamarin.Forms;

namespace BranoZa.ViewModels.AdviceVm
{
    public class MyAdviceViewModel : INotifyPropertyChanged
    {
        //Attrubote
        #region Attribute

        private bool _isBusy;
        /// <summary>
        /// Page size sent with every request.
        /// </summary>
        readonly int _count = 20;

        #endregion

        private ObservableRangeCollection<AdviserMasterView> _adviserMasterCollection =
            new ObservableRangeCollection<AdviserMasterView>();

        public event EventHandler<VmLoadCompleted> LoadCompleted;

        public event PropertyChangedEventHandler PropertyChanged;

        //Ctor
        #region Constructor

        public MyAdviceViewModel()
        {
            AdviserMasterCollection = new ObservableRangeCollection<AdviserMasterView>();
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

        public ObservableRangeCollection<AdviserMasterView> AdviserMasterCollection
        {
            get => _adviserMasterCollection;
            set
            {
                _adviserMasterCollection = value;
                OnPropertyChanged("AdviserMasterCollection");
            }
        }

        /// <summary>
        /// Holds the last requested page. The constructor's call uses 1 because field initializers
        /// run first, and each load-more increments it before the request.
        /// </summary>
        private int _page = 1;

        #endregion

        #region MyRegion

        private void LoadMoreItems(object obj)
        {
            try
            {
                IsBusy = true;
                _page++;
                AddProducts(_page, _count);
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

        private async void AddProducts(int page, int count)
        {
            MyLoading loading = new MyLoading();
            AuthorizeCall authorizeCall = AppUtility.GetAuthorizeCall();
            ServicesCall servicesCall = new ServicesCall
            {
                Count = count,
                Page = page
            };
            loading.Show();
            LoginResult loginResult = await App.ServiceManager.GetMyQuestionsAsync(authorizeCall, servicesCall);
            loading.Dismiss();
            // Failure shows up as a null result or a false Result flag. Either way, nothing is
            // added and LoadCompleted is not raised.
            if (loginResult == null || !loginResult.Result)
            {
                return;
            }

            // The item list arrives in the ErrorList field of the result and is deserialized from
            // there.
            var my = AppUtility.Deserialize<ObservableCollection<AdviserMasterView>>(loginResult.ErrorList);
            AdviserMasterCollection.AddRange(my);
            //  will tell the vm when it has loaded providing it the last loaded row count from the db and the total row count of data in my model
            LoadCompleted?.Invoke(this, new VmLoadCompleted { LastLoadedRowCount = my.Count, TotalLoadedRowCount = AdviserMasterCollection.Count, LastLoadedPage = page });
        }

        #endregion

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
