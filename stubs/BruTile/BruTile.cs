// Stand-in for BruTile: the tile source settings a map layer is built from (schema, address
// template, servers, name, attribution); no tiles are fetched on the headless phone.
using System.Collections.Generic;
using System.Linq;

namespace BruTile
{
    public class Attribution
    {
        public Attribution(string text = null, string url = null) { Text = text; Url = url; }
        public string Text { get; }
        public string Url { get; }
    }

    public interface ITileSchema
    {
        string Srs { get; }
    }

    public interface ITileSource
    {
        ITileSchema Schema { get; }
        string Name { get; }
        Attribution Attribution { get; }
    }
}

namespace BruTile.Predefined
{
    public class GlobalSphericalMercator : ITileSchema
    {
        public string Srs => "EPSG:3857";
    }
}

namespace BruTile.Web
{
    public class HttpTileSource : ITileSource
    {
        public HttpTileSource(ITileSchema tileSchema, string urlFormatter, IEnumerable<string> serverNodes = null,
            string name = null, Attribution attribution = null)
        {
            Schema = tileSchema;
            UrlFormatter = urlFormatter;
            ServerNodes = serverNodes?.ToList() ?? new List<string>();
            Name = name;
            Attribution = attribution;
        }

        public ITileSchema Schema { get; }
        public string UrlFormatter { get; }
        public IList<string> ServerNodes { get; }
        public string Name { get; }
        public Attribution Attribution { get; }
    }
}

namespace BruTile.Cache
{
    // Named only by a using directive.
    internal static class Unused { }
}
