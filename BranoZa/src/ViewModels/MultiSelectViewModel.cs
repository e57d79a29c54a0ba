/*
 * Holds the rows of a pick list that its creator passes in as a bindable collection. To learn
 * which rows are chosen, read each row's IsSelected flag; this class keeps no selection of its
 * own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    /// <summary>
    /// The rows of a pick list; each row keeps its own IsSelected flag.
    /// </summary>
    public class MultiSelectViewModel : INotifyPropertyChanged
    {
        private ObservableRangeCollection<MultiSelectModel> _multiSelectCollection;

        public MultiSelectViewModel(List<MultiSelectModel> multiSelects)
        {
            // The rows go into a new collection, so adding to or removing from the caller's list
            // later does not change what is shown.
            MultiSelectCollection = new ObservableRangeCollection<MultiSelectModel>(multiSelects);
        }

        public ObservableRangeCollection<MultiSelectModel> MultiSelectCollection
        {
            get => _multiSelectCollection;
            set
            {
                // Replacing the collection raises PropertyChanged so a bound list switches to the
                // new instance.
                _multiSelectCollection = value;
                OnPropertyChanged(nameof(MultiSelectCollection));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
