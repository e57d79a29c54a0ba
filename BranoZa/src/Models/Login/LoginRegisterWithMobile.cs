/*
 * Carries a mobile number and a Url string for a mobile-number login or registration request.
 */
namespace BranoZa.Models.Login
{
    public class LoginRegisterWithMobile
    {
        public string Mobile { get; set; }

        public string Url { get; set; }
    }
}
