
/*
 * Request body that pairs an optional default filter with authorization data.
 */
namespace BranoZa.Models.AddressBook
{
    public class UserAddressCaller
    {
        public bool? Default { get; set; }
        public AuthorizeCall AuthorizeCall { get; set; }
    }
}
