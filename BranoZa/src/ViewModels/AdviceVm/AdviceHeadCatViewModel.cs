/*
 * Fetches the adviser product categories, with their advice-category images, once at construction
 * and exposes them as a bindable collection. GenerateSource shows a progress dialog while the
 * service call runs. On success it replaces the whole collection, so bindings see one property
 * change rather than a series of per-item inserts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;
using Newtonsoft.Json;

namespace BranoZa.ViewModels.AdviceVm
{
    public class AdviceHeadCatViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<ProductCat> _adviceCatViewCollection = new ObservableCollection<ProductCat>();

        public AdviceHeadCatViewModel()
        {
            try
            {
                // GenerateSource is async void, so this catch sees only exceptions raised before
                // its first await; failures after that point do not reach it.
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public ObservableCollection<ProductCat> AdviceCatViewCollection
        {
            get => _adviceCatViewCollection;
            set
            {
                _adviceCatViewCollection = value;
                OnPropertyChanged("AdviceCatViewCollection");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// تولید سورس جدید آی تم های سرامد
        /// </summary>
        public async void GenerateSource()
        {
            var dialog = AppUtility.GetDialog();
            var catCall = new CatCall
            {
                CatId = null,
                Version = AppUtility.Tools.GetAppBuild(),
                IsAdviser = true,
                ImagePart = ImagePart.AdviceCatImage
            };
            IProgressDialog loading = dialog.Loading();
            //گرفتن دسته ها
            var myvResult = await App.ServiceManager.GetCatWithCustomImageAsync(catCall);
            // The null-conditional calls cover the case where no progress dialog was returned.
            loading?.Hide();
            loading?.Dispose();
            // A null or unsuccessful result leaves the previous collection unchanged.
            if (myvResult != null && myvResult.Status)
            {
                //ایجاد ویو مودل دسته ها
                List<ProductCat> pl = JsonConvert.DeserializeObject<List<ProductCat>>(myvResult.ReturnData.ToString());
                AdviceCatViewCollection = new ObservableCollection<ProductCat>(pl);
            }
        }
    }
}
