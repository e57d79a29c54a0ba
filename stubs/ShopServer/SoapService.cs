// Stand-in for the shop's back end: what its SOAP services share. Arguments arrive encrypted with
// the app's MyEncryptor (JSON inside, or plain text), replies leave as encrypted JSON.
using BranoZa.Library;
using Newtonsoft.Json;

namespace BranoZa.ShopServer
{
    public abstract class SoapService(ShopState state)
    {
        private static readonly MyEncryptor Encryptor = new MyEncryptor();

        protected const string SignInFirst = "ابتدا وارد حساب کاربری خود شوید";

        protected ShopState State { get; } = state;

        protected static string Text(string arg) => arg == null ? null : Encryptor.Decrypt(arg);

        protected static T Arg<T>(string arg) => arg == null ? default : JsonConvert.DeserializeObject<T>(Text(arg));

        /// <summary>
        /// Runs one operation on the state, one request at a time, keeps the state and encrypts its
        /// JSON reply.
        /// </summary>
        protected string Reply(Func<object> operation)
        {
            lock (State)
            {
                var reply = JsonConvert.SerializeObject(operation());
                State.Save();
                return Encryptor.Encrypt(reply);
            }
        }
    }
}
