/*
 * Shows a Mapsui map with a tiled basemap, moves the my-location marker from a one-second location
 * timer, and in selection mode lets the user tap to place a single pin. The constructor stores the
 * mode, title and optional starting position, opens GPS settings if GPS is off, then calls
 * InitMap, which starts the timer and places any starting pin. OnAppearing checks permission and
 * re-enables the timer, and OnDisappearing stops it. The pinned point is kept in _position, which
 * AddPin writes and the commit button reads before closing the page and raising LocationSelected.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using BranoZa.Library;
using BranoZa.Interface;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Mapsui.Tiling.Layers;
using Mapsui.UI.Forms;
using BruTile.Predefined;
using Mapsui.Layers;
using BruTile.Web;
using BruTile;
using BruTile.Cache;
using Mapsui.Tiling.Fetcher;
using Mapsui.Tiling.Rendering;
using Mapsui;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapPage : ContentPage
    {
        /// <summary>
        /// Resolved once per page; used for the GPS-on check and for opening device or app
        /// settings.
        /// </summary>
        private readonly IGpsDependencyService _gpsDependencyService = DependencyService.Get<IGpsDependencyService>();

        #region Properties

        private readonly MapViewMode _mapViewMode;
        private readonly string _title;
        private Position? _position;

        #endregion
		
        #region Constructor

        public MapPage(MapViewMode mapViewMode, Position? position, string title = "اینجا")
        {
            InitializeComponent();

            _mapViewMode = mapViewMode;
            _title = title;
			
            // Both coordinates must be non-zero, so a point such as (0, 51) is dropped and the
            // page starts with no pin.
            if (position?.Latitude != default(double) && position?.Longitude != default(double))
            {
                _position = position;
            }

            // Only opens the settings screen and does not wait, so the map is built whether or not
            // the user turns GPS on.
            if (!_gpsDependencyService.IsGpsTurnedOn())
            {
                _gpsDependencyService.OpenSettings();
            }

            InitMap();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Raised only by the commit button, and only once a position exists.
        /// </summary>
        public event EventHandler<Position> LocationSelected;
		
        protected override void OnAppearing()
        {
            // Not awaited, so the timer is enabled before the permission check or request
            // finishes.
            CheckLocationPermission();

            // InitTimer already enabled the timer; this restarts it after OnDisappearing turned it
            // off.
            _timer.Enabled = true;

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            _timer.Enabled = false;

            base.OnDisappearing();
        }
		
        #endregion

        #region Method

        private void InitMap()
        {
            var mapLocal = new Mapsui.Map()
            {
                CRS = "EPSG:3857",
            };

            var attribution = new Attribution(
                "© BelneRix",
                "http://www.belnerix.example");

            // بارگذاری کاشی نقشه
            var tileLyr = new TileLayer(new HttpTileSource(
                    new GlobalSphericalMercator(),
                    "https://cartodb-basemaps-{s}.global.ssl.fastly.net/light_all/{z}/{x}/{y}.png",
                    new[] { "a", "b", "c" }, name: "OpenStreetMap",
                    attribution: attribution),
                200,
                300
            )
            {
                Name = "Carto Light"
            };

            // افزودن نقشه  
            mapLocal.Layers.Add(tileLyr);
            mapLocal.Home = n => n.ZoomToLevel(20);

            Map1.Map = mapLocal;
            Map1.IsMyLocationButtonVisible = true;
            Map1.MyLocationEnabled = true;
            Map1.MyLocationFollow = true;
            // The commit button and tap handler exist only in selection mode; other modes just
            // display the starting pin.
            BtnCommitLoc.IsVisible = _mapViewMode == MapViewMode.SelectionMode;
            Map1.IsZoomButtonVisible = true;

            // بارگذاری پین در نقشه
            if (_mapViewMode == MapViewMode.SelectionMode)
            {
                Map1.MapClicked += OnMapClicked;
            }

            InitTimer();

            if (_position.HasValue)
            {
                // Map1 is passed as the sender so the MapView cast in AddPin succeeds.
                AddPin(Map1, _position.Value);
            }
        }

        private void OnMapClicked(object sender, MapClickedEventArgs e)
        {
            AddPin(sender, e.Point);
        }
		
        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        #endregion

        #region Functions

        /// <summary>
        /// تایمر موقعیت یاب
        /// </summary>
        private void InitTimer()
        {
            _timer.Interval = 1000;

            // A System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            _timer.Elapsed += TimerOnElapsed;
            _timer.Enabled = true;
        }
        /// <summary>
        /// دریافت موقعیت جغرافیایی کنونی
        /// </summary>
        public async Task<Location> GetCurrentLocation()
        {
            try
            {
                var request = new GeolocationRequest(GeolocationAccuracy.Medium, TimeSpan.FromSeconds(10));
                // Any exception or a null result returns null, so callers need not handle errors.
                var location = await Geolocation.GetLocationAsync(request);
                if (location != null)
                    return location;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so the timer exists when InitMap
        /// calls InitTimer.
        /// </summary>
        private readonly Timer _timer = new Timer();
		
        /// <summary>
        /// رویداد تایمر موقعیت یاب
        /// </summary>
        private async void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            var geoPos = await GetCurrentLocation();
            // With no fix, the marker keeps its last position until a later tick succeeds.
            if (geoPos == null)
                return;

            var position = new Position(geoPos.Latitude, geoPos.Longitude);
            Map1.MyLocationLayer.UpdateMyLocation(position);
        }
        /// <summary>
        /// بررسی موقعیت
        /// </summary>
        private async Task<bool> CheckLocationPermission()
        {
            try
            {
                PermissionStatus status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
                if (status == PermissionStatus.Granted)
                    return true;

                // A denied permission leads to app settings instead of a new request; any other
                // non-granted status shows a toast and asks. False is returned either way because
                // the outcome is not checked again.
                if (status != PermissionStatus.Denied)
                {
                    AppUtility.Toast("لطفا برای موقعیت یابی بهتر به مکان دسترسی بدهید", TimeSpan.FromSeconds(4));
                    await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                }
                else
                {
                    _gpsDependencyService.OpenAppSettings();
                }

                return false;
            }
            catch (Exception)
            {
                // Something went wrong
            }

            return false;
        }

        private void AddPin(object sender, Position point)
        {
            // Any sender that is not a MapView leaves the pins and _position unchanged.
            var mapView = sender as MapView;
            if (mapView == null)
            {
                return;
            }

            // Clearing first keeps at most one pin on the map.
            mapView.Pins.Clear();

            var pin = new Pin
            {
                Label = _title,
                Position = point,
                Address = point.ToString(),
                Type = PinType.Pin,
                Color = Color.Red,
                Transparency = 0.5f,
                Scale = 1,
                RotateWithMap = true
            };

            // Storing the point here lets the commit button return the latest tap instead of the
            // starting position.
            _position = point;
			
            mapView.Pins.Add(pin);
        }
		
        #endregion

        private void BtnSelectLocation_OnClicked(object sender, EventArgs e)
        {
            if (!_position.HasValue)
            {
                AppUtility.Toast("لطفا یک موقعیت روی نقشه انتخاب کنید");
                return;
            }

            // The page is popped before the event is raised, so subscribers get the position after
            // navigation back has begun.
            AppUtility.PopPage(this);
            LocationSelected?.Invoke(this, _position.Value);
        }
    }
}
