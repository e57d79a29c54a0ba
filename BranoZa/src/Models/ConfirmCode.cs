/*
 * Pairs a mobile number with a code string, on top of the BaseTables members.
 */
namespace BranoZa.Models
{
    public class ConfirmCode : BaseTables
    {
        public string Mobil { get; set; }
        public string Code { get; set; }
    }
}
