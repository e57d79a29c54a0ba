/*
 * Fetches the user's point summary rows once, when the object is built, and replaces
 * CtPointCollection with them sorted by Sort. GenerateSource passes the authorization data and
 * shows a loading indicator around the call. It reads the rows as JSON from ReturnData only when
 * the reply is present and Status is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels.PointsVm
{
    /// <summary>
    /// The signed-in user's point summary rows, in their Sort order.
    /// </summary>
    public class PointsViewModel : INotifyPropertyChanged
    {
        private ObservableRangeCollection<CtPointNewView> _ctPointCollection = new ObservableRangeCollection<CtPointNewView>();

        public PointsViewModel()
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

        public ObservableRangeCollection<CtPointNewView> CtPointCollection
        {
            get => _ctPointCollection;
            set
            {
                _ctPointCollection = value;
                OnPropertyChanged(nameof(CtPointCollection));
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

            var result = await App.ServiceManager.GetPointNewAsync(AppUtility.GetAuthorizeCall());

            load.Dismiss();

            if (result == null || !result.Status) return;

            var points = AppUtility.Deserialize<List<CtPointNewView>>(result.ReturnData.ToString());
            // OrderBy sorts ascending and is stable, so rows with equal Sort keep the server's
            // order. For example, Sort values 3, 1, 3 come out as 1, then the two 3s in their
            // original order.
            CtPointCollection = new ObservableRangeCollection<CtPointNewView>(points.OrderBy(x => x.Sort));
        }
    }
}
