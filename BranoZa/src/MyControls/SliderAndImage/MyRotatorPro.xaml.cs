/*
 * Shows a carousel of slider images and can resize it to match the first image's aspect ratio.
 * Each LoadImage overload takes the width (or the app width) minus the horizontal margins, builds
 * a new SliderImageViewModel, subscribes to its LoadDataCompleted and binds it to LvSlider. When
 * loading completes, the height is recalculated on the main thread. Carousel position changes are
 * raised as SelectedIndexChanged, and a tapped image's AutomationId is matched to an item whose
 * AppLink is logged and followed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls.SliderAndImage
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyRotatorPro
    {
        private SliderImageViewModel _sliderImageViewModel;
        public bool AutoHeight { get; set; } = true;
        private int? _width, _height;
        public MyRotatorPro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards to LvSlider's margin, so it must be set before LoadImage, since the width and
        /// height checks read it at load time.
        /// </summary>
        public Thickness Margin
        {
            get => LvSlider.Margin;
            set => LvSlider.Margin = value;
        }

        public bool EnableLooping { get => LvSlider.Loop; set => LvSlider.Loop = value; }

        public event EventHandler<int> SelectedIndexChanged;

        public void LoadImage(int sliderId, int? width = null)
        {
            // With no width, a 400 app width and 10 left and right margins, the view model gets
            // 380.
            _width = CheckWidthMargin(width);
            _sliderImageViewModel = new SliderImageViewModel(sliderId, _width);
            _sliderImageViewModel.LoadDataCompleted += SliderImageViewModel_LoadDataCompleted;
            Init(_sliderImageViewModel);
        }

        private int? CheckWidthMargin(int? width)
        {
            width ??= Convert.ToInt32(AppUtility.Width);
            // The null width is replaced first, so this is never null; Convert.ToInt32 rounds the
            // fractional result to the nearest integer.
            return Convert.ToInt32(width - Margin.Left - Margin.Right);
        }
        private int? CheckHeightMargin(int? height)
        {
            return Convert.ToInt32(height - Margin.Top - Margin.Bottom);
        }
        public void LoadImage(StaticSliderId sliderId, int? width = null)
        {
            _width = CheckWidthMargin(width);
            _sliderImageViewModel = new SliderImageViewModel((int)sliderId,_width);
            _sliderImageViewModel.LoadDataCompleted += SliderImageViewModel_LoadDataCompleted; ;
            Init(_sliderImageViewModel);
        }

        public void LoadImage(List<string> imageList, int? width = null)
        {
            _width = CheckWidthMargin(width);
            _sliderImageViewModel = new SliderImageViewModel(imageList, _width);
            _sliderImageViewModel.LoadDataCompleted += SliderImageViewModel_LoadDataCompleted;
            Init(_sliderImageViewModel);
        }
        /// <summary>
        /// Passes both dimensions to the view model, each with its two opposite margins subtracted.
        /// </summary>
        public void LoadImage(List<string> imageList, int width,int height)
        {
            _width = CheckWidthMargin(width);
            _height = CheckHeightMargin(height);
            _sliderImageViewModel = new SliderImageViewModel(imageList, _width.GetValueOrDefault(),  _height.GetValueOrDefault());
            _sliderImageViewModel.LoadDataCompleted += SliderImageViewModel_LoadDataCompleted;
            Init(_sliderImageViewModel);
        }

        public void LoadImage(List<SliderImage> sliderImages, int? width = null)
        {
            _width = CheckWidthMargin(width);
            _sliderImageViewModel = new SliderImageViewModel(sliderImages, _width);
            _sliderImageViewModel.LoadDataCompleted += SliderImageViewModel_LoadDataCompleted; ;
            Init(_sliderImageViewModel);
        }

        /// <summary>
        /// Uses only the stored width and the first image's size; the event argument is not read.
        /// </summary>
        private void SliderImageViewModel_LoadDataCompleted(object sender, int e) {
            if (!AutoHeight)
                return;

            if (_width == null)
                return;
           
            // The handler may run off the UI thread, so the height change is posted to the main
            // thread.
            Device.BeginInvokeOnMainThread(() => {
                var sliderImageVm = LvSlider.BindingContext as SliderImageViewModel;
                if (sliderImageVm.SliderImageCollection.Count < 1)
                    return;

                int oldImgWidth = sliderImageVm.SliderImageCollection[0].Width;
                int oldImgHeight = sliderImageVm.SliderImageCollection[0].Height;
                // An image width of zero would divide by zero, so the height is left unchanged.
                if (oldImgWidth == 0)
                    return;
                // Integer division truncates; a 380 width with a 1000x500 image gives a height of
                // 190.
                var newHeight = (_width * oldImgHeight) / oldImgWidth;
                
                LvSlider.HeightRequest = newHeight.GetValueOrDefault();
            });
        }
        private void Init(SliderImageViewModel sliderImageVm)
        {
            
            this.LvSlider.BindingContext = sliderImageVm;
        }

        private void MainCarouselView_OnPositionChanged(object sender, PositionChangedEventArgs e)
        {
            // Passes the carousel's current position straight through to subscribers.
            SelectedIndexChanged?.Invoke(this, e.CurrentPosition);
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            var txtSender = (CachedImage)sender;
            // The image's AutomationId holds the item id; blank ids are ignored, and a non-numeric
            // one makes Convert.ToInt32 throw.
            if (string.IsNullOrWhiteSpace(txtSender.AutomationId))
                return;
            int id = Convert.ToInt32(txtSender.AutomationId);
            // Nothing happens if no item has this id or its AppLink is null.
            var appLink = _sliderImageViewModel.SliderImageCollection.FirstOrDefault(x => x.id == id)?.AppLink;
            if (appLink == null)
                return;
            var linkmanager = new SliderLinkManager(appLink, Application.Current.MainPage.Navigation);
            // The click is logged before the link is interpreted, using the main page's navigation
            // stack.
            linkmanager.LogSliderClick(id);
            linkmanager.Interpretation();

        }
    }

}
