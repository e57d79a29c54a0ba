/*
 * Wraps the deal list that its creator passes in as a bindable collection. It does no loading of
 * its own, so the caller must already hold the items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Models.Amazing;

namespace BranoZa.ViewModels.AmazingVm
{
    /// <summary>
    /// The deals of one amazing strip, as already loaded by its host.
    /// </summary>
    public class AmazingProductViewModel : INotifyPropertyChanged
    {
        private ObservableRangeCollection<AmazingProductNewDto> _amazingProductCollection;

        public AmazingProductViewModel(List<AmazingProductNewDto> amazingProducts)
        {
            // The items go into a new collection, so later changes to the caller's list do not
            // reach the view.
            AmazingProductCollection = new ObservableRangeCollection<AmazingProductNewDto>(amazingProducts);
        }

        public ObservableRangeCollection<AmazingProductNewDto> AmazingProductCollection
        {
            get => _amazingProductCollection;
            set
            {
                // Swapping in a whole new collection needs PropertyChanged so bindings pick up the
                // new instance. Adding to the current one raises the collection's own events
                // instead.
                _amazingProductCollection = value;
                OnPropertyChanged(nameof(AmazingProductCollection));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
