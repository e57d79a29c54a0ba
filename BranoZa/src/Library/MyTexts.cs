namespace BranoZa.Library
{
    /// <summary>
    /// Formats that XAML bindings use as StringFormat.
    /// </summary>
    public static class MyTexts
    {
        public const string ShopUrl = "{0}";
        public const string FormatEzafeh = "{0:N0}";
    }
}
