// Stand-in for the shop's back end: the rewards points convert to, the users' address books,
// referral codes, the places the map lookup knows and the web pages' addresses.
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.AddressBook;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// A reward that points convert to: a discount code of Amount toman.
    /// </summary>
    public class ProfileReward : CtPointToDiscountCodeView
    {
        public int Amount { get; set; }
    }

    /// <summary>
    /// A user's referral code and the user who invited them, if any.
    /// </summary>
    public class ProfileInvite
    {
        public int UserId { get; set; }
        public string Code { get; set; }
        public int? InviterId { get; set; }
    }

    /// <summary>
    /// A place the reverse-geocoding stand-in knows: its point, suburb and city.
    /// </summary>
    public class ProfilePlace
    {
        public double Lat { get; set; }
        public double Lng { get; set; }
        public string Suburb { get; set; }
        public int CityId { get; set; }
    }

    /// <summary>
    /// A web page the app shows by its type and name.
    /// </summary>
    public class ProfilePage
    {
        public PageType Type { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
    }

    public partial class ShopState
    {
        public List<ProfileReward> ProfileRewards { get; set; } = new List<ProfileReward>();
        public List<ProfileInvite> ProfileInvites { get; set; } = new List<ProfileInvite>();
        public List<ProfilePlace> ProfilePlaces { get; set; } = new List<ProfilePlace>();
        public List<ProfilePage> ProfilePages { get; set; } = new List<ProfilePage>();

        /// <summary>
        /// The points the user can use: enabled earnings less the points used.
        /// </summary>
        public float UsablePoints(User user) => Points.Where(p => p.UserId == user.id && (p.Enabled || p.Score < 0)).Sum(p => p.Score);

        /// <summary>
        /// The city with its state, as the app reads it.
        /// </summary>
        public City CityWithState(int id)
        {
            var city = Cities.FirstOrDefault(c => c.id == id);
            if (city == null) return null;
            var copy = CloneHelper.Clone(city);
            copy.State = States.FirstOrDefault(s => s.id == city.StateId);
            return copy;
        }

        /// <summary>
        /// The user's referral entry, made with a new code on first use.
        /// </summary>
        public ProfileInvite Invite(User user)
        {
            var invite = ProfileInvites.FirstOrDefault(i => i.UserId == user.id);
            if (invite == null) ProfileInvites.Add(invite = new ProfileInvite { UserId = user.id, Code = "BZ" + (1000 + user.id) });
            return invite;
        }
    }
}
