
/*
 * Carries the result of an inviter lookup, and the request that sets an inviter by referral code.
 */
namespace BranoZa.Models.Inviter
{
    public class GetInviterDto
    {
        public bool HaveInviter { get; set; }
        public string Message { get; set; }
        public string LName { get; set; }
        public string FName { get; set; }
        public string Code { get; set; }
    }

    public class SetInviterDto
    {
        public AuthorizeCall AuthorizeCall { get; set; }
        public string ReferralCode { get; set; }
    }
}
