/*
 * Loads the line items of one order (factor) once, when the object is built, and appends them to
 * FactorDetailsCollection, then reports how many came. The constructor stores the factor id and
 * type before calling GenerateSource, which sends both to the detail service. A loading indicator
 * shows while the call runs. On success the items arrive as JSON in ErrorList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    public class OrderDetailsHistoryViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly int _factorId;
        private readonly int _factorTypeId;

        private ObservableRangeCollection<FactorJoinDetailView> _factorDetailsCollection = new ObservableRangeCollection<FactorJoinDetailView>();

        #endregion

        #region Constructors

        public OrderDetailsHistoryViewModel(int factorId, int factorTypeId)
        {
            // GenerateSource is async void and hands back control at its first await, so this
            // catch sees only exceptions thrown before the service call starts.
            try
            {
                _factorId = factorId;
                _factorTypeId = factorTypeId;
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion

        #region -- Public properties --

        public ObservableRangeCollection<FactorJoinDetailView> FactorDetailsCollection
        {
            get => _factorDetailsCollection;
            set
            {
                _factorDetailsCollection = value;
                OnPropertyChanged(nameof(FactorDetailsCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<int> LoadDataCompleted;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public async void GenerateSource()
        {
            var load = new MyLoading();

            load.Show();

            // The factor id travels in Cat, as other by-id requests send it.
            var result = await App.ServiceManager.GetFactorDetailAsync(AppUtility.GetAuthorizeCall(), new ServicesCall { Cat = _factorId }, _factorTypeId);

            load.Dismiss();

            // A null reply or a false Result leaves the collection unchanged and LoadDataCompleted
            // is not raised.
            if (result == null || !result.Result) return;

            var details = AppUtility.Deserialize<List<FactorJoinDetailView>>(result.ErrorList);
            // AddRange appends to the existing collection instead of replacing it, so a second
            // GenerateSource call adds its items after those from the first.
            FactorDetailsCollection.AddRange(details);

            LoadDataCompleted?.Invoke(this, details.Count);
        }

        #endregion
    }
}
