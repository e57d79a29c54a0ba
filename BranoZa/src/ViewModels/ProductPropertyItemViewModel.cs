/*
 * Wraps a ready list of product property details in an observable collection for binding, with no
 * service call. The constructor hands the list to GenerateSource, which replaces the collection
 * through the property setter, so bound views get a change notice for
 * ProductPropertyItemViewCollection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    public class ProductPropertyItemViewModel : INotifyPropertyChanged
    {
        #region Members

        private ObservableCollection<MyProductPropertyItemDetails> _productPropertyItemViewCollection = new ObservableCollection<MyProductPropertyItemDetails>();

        #endregion

        #region Constructors

        public ProductPropertyItemViewModel(List<MyProductPropertyItemDetails> itemDetails)
        {
            try
            {
                GenerateSource(itemDetails);
            }
            catch (Exception e)
            {
                // A failure while building the collection, such as a null list making the
                // ObservableCollection constructor throw, is only written to the console, and the
                // initial empty collection stays in place.
                Console.WriteLine(e);
            }
        }

        #endregion

        #region -- Public properties --

        public ObservableCollection<MyProductPropertyItemDetails> ProductPropertyItemViewCollection
        {
            get => _productPropertyItemViewCollection;
            set
            {
                _productPropertyItemViewCollection = value;
                OnPropertyChanged(nameof(ProductPropertyItemViewCollection));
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

        public void GenerateSource(List<MyProductPropertyItemDetails> itemDetailses)
        {
            // Copies the list's items into a new collection rather than wrapping the list, so
            // later changes to the caller's list are not seen here.
            ProductPropertyItemViewCollection = new ObservableCollection<MyProductPropertyItemDetails>(itemDetailses);
        }

        #endregion
    }
}
