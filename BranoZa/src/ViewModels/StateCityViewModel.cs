/*
 * Supplies either the list of states or the cities of one state. With a null id, or with the
 * parameterless constructor, it fetches states into StateCollection. With an id it fetches that
 * state's cities into CityCollection, and the other collection stays empty. Both fetches show a
 * loading indicator around the awaited service call and replace their collection only when the
 * reply is non-null.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;

namespace BranoZa.ViewModels
{
    public class StateCityViewModel : INotifyPropertyChanged
    {
        #region Constructors

        public StateCityViewModel(int? stateId)
        {
            try
            {
                // Without an id there is no state to ask cities for, so states are loaded instead.
                if (stateId == null)
                {
                    GetStateFromService();
                }
                else
                {
                    GetCityFromService(stateId.Value);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public StateCityViewModel()
        {
            try
            {
                GetStateFromService();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion
        #region Members

        /// <summary>
        /// Both collections start empty, so a binding to the one that is not loaded sees an empty
        /// list rather than null.
        /// </summary>
        private ObservableCollection<City> _cityCollection = new ObservableCollection<City>();
        private ObservableCollection<State> _stateCollection = new ObservableCollection<State>();

        #endregion

        #region -- Public properties --

        public ObservableCollection<State> StateCollection
        {
            get => _stateCollection;
            set
            {
                _stateCollection = value;
                OnPropertyChanged(nameof(StateCollection));
            }
        }

        public ObservableCollection<City> CityCollection
        {
            get => _cityCollection;
            set
            {
                _cityCollection = value;
                OnPropertyChanged(nameof(CityCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Public, so it can also be called after construction; each call replaces StateCollection
        /// with a fresh copy.
        /// </summary>
        public async void GetStateFromService()
        {
            var load = new MyLoading();

            load.Show();

            var states = await App.ServiceManager.GetStatesAsync();

            load.Dismiss();

            if (states != null) StateCollection = new ObservableCollection<State>(states);
        }

        /// <summary>
        /// Replaces CityCollection with the cities of stateId; a null reply keeps the cities
        /// already shown.
        /// </summary>
        public async void GetCityFromService(int stateId)
        {
            var load = new MyLoading();

            load.Show();

            var cities = await App.ServiceManager.GetCitiesAsync(stateId, 11);

            load.Dismiss();

            if (cities != null) CityCollection = new ObservableCollection<City>(cities);
        }

        #endregion
    }
}
