/*
 * Holds a user's last name, first name, mobile number and password as plain strings.
 */
namespace BranoZa.Models
{
    public class AppUser
    {
        public string LName { get; set; }
        public string FName { get; set; }
        public string Mobil { get; set; }
        public string Password { get; set; }
    }
}
