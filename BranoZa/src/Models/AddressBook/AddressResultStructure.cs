namespace BranoZa.Models.AddressBook
{
    /// <summary>
    /// Reverse geocoding reply: the address parts found at a map point.
    /// </summary>
    public class AddressResultStructure
    {
        public AddressResultParts address { get; set; }
    }

    public class AddressResultParts
    {
        public string suburb { get; set; }
        public string city_district { get; set; }
    }
}
