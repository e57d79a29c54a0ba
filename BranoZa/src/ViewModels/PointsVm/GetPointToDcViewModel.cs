/*
 * Fetches the rewards the user can buy with points once, when the object is built, and replaces
 * CtPointToDcCollection with them. GenerateSource sends the authorization data and shows a loading
 * indicator while it waits. It deserializes the reward list only when the reply is present and its
 * Result is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.PointsVm
{
    /// <summary>
    /// Rewards (discount codes) the signed-in user can buy with points.
    /// </summary>
    public class GetPointToDcViewModel : INotifyPropertyChanged
    {
        private ObservableRangeCollection<CtPointToDiscountCodeView> _ctPointToDcCollection = new ObservableRangeCollection<CtPointToDiscountCodeView>();

        public GetPointToDcViewModel()
        {
            // GenerateSource is async void, so this catch sees only exceptions thrown before its
            // first await.
            try
            {
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public ObservableRangeCollection<CtPointToDiscountCodeView> CtPointToDcCollection
        {
            get => _ctPointToDcCollection;
            set
            {
                _ctPointToDcCollection = value;
                OnPropertyChanged(nameof(CtPointToDcCollection));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public async void GenerateSource()
        {
            var load = new MyLoading();

            load.Show();

            // On success ErrorList carries the serialized reward list.
            var result = await App.ServiceManager.GetPointToDcAsync(AppUtility.GetAuthorizeCall());

            load.Dismiss();

            // A missing or failed reply keeps the previous collection, and nothing is
            // deserialized.
            if (result == null || !result.Result) return;

            var rewards = AppUtility.Deserialize<List<CtPointToDiscountCodeView>>(result.ErrorList);
            // The setter raises PropertyChanged, which is how bound views learn of the new list.
            CtPointToDcCollection = new ObservableRangeCollection<CtPointToDiscountCodeView>(rewards);
        }
    }
}
