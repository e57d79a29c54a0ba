// Stand-in for Mapsui (Mapsui, Mapsui.UI.Forms): the map, its layers, pins and positions hold their
// values. The map renderer is not rebuilt; the MapView shows its pins as text and takes a tap on the
// map as "lat,lon" typed into its entry.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using BruTile;
using Mapsui.Layers;
using Xamarin.Forms;

namespace Mapsui
{
    public class Map
    {
        public string CRS { get; set; }
        public IList<BaseLayer> Layers { get; } = new List<BaseLayer>();
        public Action<Navigator> Home { get; set; }
    }

    public class Navigator
    {
        public int ZoomLevel { get; private set; }
        /// <summary>
        /// The level is only recorded and nothing else changes, unlike Mapsui, where zooming
        /// changes the resolution of the viewport that the map is drawn at.
        /// </summary>
        public void ZoomToLevel(int level) => ZoomLevel = level;
    }
}

namespace Mapsui.Layers
{
    public abstract class BaseLayer
    {
        public string Name { get; set; }
    }
}

namespace Mapsui.Tiling.Layers
{
    public class TileLayer : BaseLayer
    {
        public TileLayer(ITileSource tileSource, int minTiles = 200, int maxTiles = 300)
        {
            TileSource = tileSource;
            MinTiles = minTiles;
            MaxTiles = maxTiles;
            Name = tileSource?.Name;
        }

        public ITileSource TileSource { get; }
        public int MinTiles { get; }
        public int MaxTiles { get; }
    }
}

namespace Mapsui.UI.Forms
{
    public struct Position
    {
        public Position(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", Latitude, Longitude);
    }

    public enum PinType { Pin }

    public class Pin
    {
        public string Label { get; set; }
        public string Address { get; set; }
        public Position Position { get; set; }
        public PinType Type { get; set; }
        public Color Color { get; set; }
        public float Transparency { get; set; }
        public float Scale { get; set; } = 1;
        public bool RotateWithMap { get; set; }
    }

    public class MapClickedEventArgs : EventArgs
    {
        public MapClickedEventArgs(Position point) => Point = point;
        public Position Point { get; }
    }

    public class MyLocationLayer
    {
        public Position? MyLocation { get; private set; }
        /// <summary>
        /// Only the position is kept, unlike Mapsui, which also moves the location marker drawn on
        /// the map.
        /// </summary>
        public void UpdateMyLocation(Position position) => MyLocation = position;
    }

    public class MapView : ContentView
    {
        readonly Label _pins = new Label();
        readonly Navigator _navigator = new Navigator();
        Map _map;

        public MapView()
        {
            var tap = new Entry { Placeholder = "lat,lon" };
            tap.Completed += (s, e) =>
            {
                var parts = (tap.Text ?? "").Split(',');
                if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                    && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
                    MapClicked?.Invoke(this, new MapClickedEventArgs(new Position(lat, lon)));
                tap.Text = "";
            };
            Pins.CollectionChanged += (s, e) => _pins.Text = string.Join("\n", Pins.Select(p => $"{p.Label} ({p.Position})"));
            Content = new StackLayout { Children = { _pins, tap } };
        }

        public event EventHandler<MapClickedEventArgs> MapClicked;
        public ObservableCollection<Pin> Pins { get; } = new ObservableCollection<Pin>();
        public MyLocationLayer MyLocationLayer { get; } = new MyLocationLayer();
        /// <summary>
        /// These settings are only stored, because nothing is drawn; in Mapsui they show or hide
        /// the map's buttons and the location marker, and keep the map centred on the user.
        /// </summary>
        public bool IsMyLocationButtonVisible { get; set; }
        public bool IsZoomButtonVisible { get; set; }
        public bool MyLocationEnabled { get; set; }
        public bool MyLocationFollow { get; set; }

        // Setting the map goes to its home view, as the map shows first.
        public Map Map
        {
            get => _map;
            set { _map = value; _map?.Home?.Invoke(_navigator); }
        }
    }
}

// Named only by using directives.
namespace Mapsui.Tiling.Fetcher { internal static class Unused { } }
namespace Mapsui.Tiling.Rendering { internal static class Unused { } }
namespace Mapsui.Geometries.Utilities { internal static class Unused { } }
namespace Mapsui.Utilities { internal static class Unused { } }
