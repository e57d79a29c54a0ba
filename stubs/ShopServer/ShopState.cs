// Stand-in for the shop's back end: its data, held in memory and seeded from data.json, or kept in
// a state file across runs, with the rules that sign-in and the SMS codes follow.
using BranoZa.Library;
using BranoZa.Models;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    /// <summary>
    /// A line of a user's point account: earned (Score > 0, usable once Enabled) or used (Score < 0).
    /// </summary>
    public class PointEntry
    {
        public int UserId { get; set; }
        public string Title { get; set; }
        public float Score { get; set; }
        public bool Enabled { get; set; }
    }

    public partial class ShopState
    {
        public Setting Setting { get; set; }
        public List<User> Users { get; set; } = new List<User>();
        public List<State> States { get; set; } = new List<State>();
        public List<City> Cities { get; set; } = new List<City>();
        public List<Message> Messages { get; set; } = new List<Message>();
        public List<PointEntry> Points { get; set; } = new List<PointEntry>();

        /// <summary>
        /// The SMS codes each user has signed in with; they stay valid as passwords on that device.
        /// </summary>
        [JsonProperty]
        private Dictionary<int, HashSet<string>> signInCodes = new Dictionary<int, HashSet<string>>();

        private string statePath, saved;

        /// <summary>
        /// The state kept in statePath when there is one, else the seed; Save keeps it there.
        /// </summary>
        public static ShopState Load(string seedPath, string statePath = null)
        {
            var state = JsonConvert.DeserializeObject<ShopState>(File.ReadAllText(statePath != null && File.Exists(statePath) ? statePath : seedPath));
            state.statePath = statePath;
            return state;
        }

        /// <summary>
        /// Writes the state to its file when it has one and the state has changed.
        /// </summary>
        public void Save()
        {
            if (statePath == null) return;
            var text = JsonConvert.SerializeObject(this);
            if (text == saved) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(statePath)));
            File.WriteAllText(statePath, saved = text);
        }

        public User FindUser(string mobile) => mobile == null ? null : Users.FirstOrDefault(u => u.Mobil == mobile.Trim());

        public User AddUser(string mobile)
        {
            var user = new User { id = Users.Select(u => u.id).DefaultIfEmpty().Max() + 1, Mobil = mobile, isActive = true };
            Users.Add(user);
            return user;
        }

        /// <summary>
        /// The user whose password, or a code they signed in with, is pass; else null.
        /// </summary>
        public User SignIn(string mobile, string pass)
        {
            var user = FindUser(mobile);
            if (user == null || string.IsNullOrEmpty(pass)) return null;
            return pass == user.Password || Codes(user).Contains(pass) ? user : null;
        }

        public User SignIn(AuthorizeCall call) => call == null ? null : SignIn(call.User, call.Pass);

        /// <summary>
        /// Texts a new code that is good for Setting.ConfirmCode minutes and replaces the last one.
        /// </summary>
        public void SendCode(User user)
        {
            user.MobileCode = Random.Shared.Next(10000, 100000).ToString();
            user.MobileCodeStart = DateTime.Now;
            user.MobileCodeEnd = DateTime.Now.AddMinutes(Setting.ConfirmCode);
            Console.WriteLine($"SMS to {user.Mobil}: code {user.MobileCode}");
        }

        /// <summary>
        /// Signs in with the code last texted, once and before it expires; it confirms the mobile.
        /// </summary>
        public bool UseCode(User user, string code)
        {
            if (user.MobileCode == null || code != user.MobileCode || DateTime.Now > user.MobileCodeEnd) return false;
            user.MobileCode = null;
            user.MobileConfirmation = true;
            Codes(user).Add(code);
            return true;
        }

        private HashSet<string> Codes(User user) =>
            signInCodes.TryGetValue(user.id, out var codes) ? codes : signInCodes[user.id] = new HashSet<string>();

        /// <summary>
        /// The user as the app may see it: without the password and the pending code.
        /// </summary>
        public static User Public(User user)
        {
            if (user == null) return null;
            var copy = CloneHelper.Clone(user);
            copy.Password = null;
            copy.MobileCode = null;
            return copy;
        }
    }
}
