// Stand-in for Xam.Plugin.Connectivity (Plugin.Connectivity): a remote host is reachable when the
// phone's network is up and a TCP connection to host:port opens within the timeout. PHONE_HOSTS
// ("name=address[:port],...") maps host names, as a hosts file would.
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Plugin.Connectivity
{
    public class CrossConnectivity
    {
        public static CrossConnectivity Current { get; } = new CrossConnectivity();

        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            if (Xamarin.Essentials.Connectivity.NetworkAccess != NetworkAccess.Internet) return false;
            var mapped = (Environment.GetEnvironmentVariable("PHONE_HOSTS") ?? "").Split(',')
                .Select(e => e.Split('=')).FirstOrDefault(e => e.Length == 2 && e[0].Trim() == host);
            if (mapped != null)
            {
                var to = mapped[1].Trim().Split(':');
                host = to[0];
                if (to.Length == 2) port = int.Parse(to[1]);
            }
            using (var client = new TcpClient())
            {
                try
                {
                    var connect = client.ConnectAsync(host, port);
                    return await Task.WhenAny(connect, Task.Delay(msTimeout)) == connect && client.Connected;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
