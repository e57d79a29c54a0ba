/*
 * Builds the image list for a slider, either from the service by category or from URLs or images
 * the caller already has. The URL constructors map each string to a SliderImage with the requested
 * width, and one overload also sets the height. The image-list constructor writes the width onto
 * each given image. Whenever a list is obtained, SliderImageCollection is replaced and
 * LoadDataCompleted is raised with the image count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;

namespace BranoZa.ViewModels
{
    public class SliderImageViewModel : INotifyPropertyChanged
    {
        #region Metods

        private ObservableCollection<SliderImage> _sliderImageCollection = new ObservableCollection<SliderImage>();

        #endregion

        #region Constructors

        /// <summary>
        /// Resolves to the service overload of GenerateSource, which is async, so the collection is
        /// usually still empty when this constructor returns.
        /// </summary>
        public SliderImageViewModel(int catId, int? width = null)
        {
            try
            {
                GenerateSource(catId, width);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public SliderImageViewModel(List<string> urlList, int? width)
        {
            try
            {
                var sliderImages = urlList.Select(x => new SliderImage
                {
                    Url = x,
                    ReqWidth = width
                }).ToList();

                GenerateSource(sliderImages);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Only this overload sets ReqHeight; the other paths leave it unset.
        /// </summary>
        public SliderImageViewModel(List<string> urlList, int width, int height)
        {
            try
            {
                var sliderImages = urlList.Select(x => new SliderImage
                {
                    Url = x,
                    ReqWidth = width,
                    ReqHeight = height
                }).ToList();

                GenerateSource(sliderImages);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public SliderImageViewModel(List<SliderImage> sliderImages, int? width)
        {
            try
            {
                // A null list leaves the empty collection in place and raises no event.
                if (sliderImages == null) return;

                // Overwrites any ReqWidth the images already had, even with null.
                sliderImages.ForEach(image => { image.ReqWidth = width; });

                GenerateSource(sliderImages);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion

        #region Public propeties

        public ObservableCollection<SliderImage> SliderImageCollection
        {
            get => _sliderImageCollection;
            set
            {
                _sliderImageCollection = value;
                OnPropertyChanged(nameof(SliderImageCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copies the list into a new collection and reports its count; an empty list reports 0.
        /// </summary>
        private void GenerateSource(List<SliderImage> sliderImages)
        {
            SliderImageCollection = new ObservableCollection<SliderImage>(sliderImages);
            LoadDataCompleted?.Invoke(this, sliderImages.Count);
        }

        public event EventHandler<int> LoadDataCompleted;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public async void GenerateSource(int catId, int? width)
        {
            // Hide and Dispose below use null-conditional calls, so a missing dialog does not
            // throw.
            var loading = AppUtility.GetDialog().Loading("");

            // Asks for the slides of the given category with Count 10.
            var call = new ServicesCall
            {
                Cat = catId,
                Count = 10
            };

            var result = await App.ServiceManager.GetSlidesAsync(call);

            loading?.Hide();
            loading?.Dispose();

            if (result != null)
            {
                // Each returned slide gets the requested width before the collection is built.
                result.ForEach(image => { image.ReqWidth = width; });

                SliderImageCollection = new ObservableCollection<SliderImage>(result);
                LoadDataCompleted?.Invoke(this, result.Count);
            }
        }
        #endregion
    }
}
