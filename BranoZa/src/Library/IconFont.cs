namespace BranoZa.Library
{
    /// <summary>
    /// Glyphs of the Font Awesome fonts (AwasomeRegular, AwasomeSolid) that the pages draw.
    /// </summary>
    public static class IconFont
    {
        public const string ArrowLeft = "\uf060";
        public const string Images = "\uf302";
        public const string MapMarkerAlt = "\uf3c5";
        public const string Motorcycle = "\uf21c";
        public const string Search = "\uf002";
        public const string ShoppingBasket = "\uf291";
        public const string Star = "\uf005";
        public const string Truck = "\uf0d1";
        public const string Utensils = "\uf2e7";
    }
}
