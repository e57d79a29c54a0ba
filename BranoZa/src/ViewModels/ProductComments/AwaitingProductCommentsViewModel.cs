/*
 * Lists the product comments awaiting the signed-in user's writing. It loads them once, when the
 * object is built, and appends them to AwaitingProductCommentsCollection. SendRemoveCommand
 * removes an item from that same collection only, without a service call. Because the constructor
 * creates the command before GenerateSource runs, the command is ready as soon as the object
 * exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models.ProductComments;
using Xamarin.Forms;

namespace BranoZa.ViewModels.ProductComments
{
    public class AwaitingProductCommentsViewModel : INotifyPropertyChanged
    {
        #region Members

        private ObservableRangeCollection<AwaitingCommentView> _awaitingProductCommentsCollection = new ObservableRangeCollection<AwaitingCommentView>();

        #endregion

        #region Constructors

        public AwaitingProductCommentsViewModel()
        {
            // Remove takes out the first matching item. An item that is not in the list leaves the
            // collection unchanged.
            SendRemoveCommand = new Command<AwaitingCommentView>(item => AwaitingProductCommentsCollection.Remove(item));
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

        #endregion

        #region -- Public properties --

        public ObservableRangeCollection<AwaitingCommentView> AwaitingProductCommentsCollection
        {
            get => _awaitingProductCommentsCollection;
            set
            {
                _awaitingProductCommentsCollection = value;
                OnPropertyChanged(nameof(AwaitingProductCommentsCollection));
            }
        }

        /// <summary>
        /// Takes the item off the list until the list loads again.
        /// </summary>
        public Command<AwaitingCommentView> SendRemoveCommand { get; }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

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

            var result = await App.ServiceManager.GetAwaitingProductCommentsAsync(AppUtility.GetAuthorizeCall());

            load.Dismiss();

            // A null reply or a false Status leaves the list unchanged.
            if (result == null || !result.Status) return;

            var awaitingComments = AppUtility.Deserialize<List<AwaitingCommentView>>(result.ReturnData.ToString());
            // AddRange appends, so a second GenerateSource call lists the loaded items after any
            // already there, including items kept after removals.
            AwaitingProductCommentsCollection.AddRange(awaitingComments);
        }

        #endregion
    }
}
