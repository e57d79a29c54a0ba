/*
 * Holds one saved address of a user, with its contact numbers, map coordinates and a flag marking
 * it as the default address.
 */
using Xamarin.Forms;

namespace BranoZa.Models.AddressBook
{
    public class AddressBookDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string PostalCode { get; set; }
        public City City { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public string Mobil { get; set; }
        public int UserId { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }

        public double Lng { get; set; }

        public double Lat { get; set; }
        public bool IsDefault { get; set; }

        /// <summary>
        /// Computed on each read: the default address gets a light gray background and every other
        /// address gets white.
        /// </summary>
        public Color BgColor => !IsDefault ? Color.White : Color.LightGray;
    }
}
