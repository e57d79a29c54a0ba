using System.Threading.Tasks;
using BranoZa.Droid.Services;
using BranoZa.Models;
using BranoZa.Models.Login;
using BranoZa.WebServices;
using Xunit;

namespace BranoZa.Tests
{
    [Collection("backend")]
    public class ServiceTests
    {
        private readonly Backend _backend;
        private readonly ServiceManager _services = new ServiceManager(new ProductServiceClient(), new OrderServiceClient());

        public ServiceTests(Backend backend) => _backend = backend;

        [Fact]
        public async Task SettingsComeBackFromTheBackEnd()
        {
            var setting = await _services.GetSettingAsync();
            Assert.Equal(40, setting.MinAndroidVersion);
            Assert.Equal(45, setting.AndroidVersion);
        }

        [Fact]
        public async Task ANewMobileSignsUpWithTheIssuedCodeAndAWrongCodeIsRefused()
        {
            const string mobile = "09125550101";
            Assert.False((await _services.IsUserValidAsync(mobile)).Result);

            var registered = await _services.LoginRegisterWithMobileAsync(new LoginRegisterWithMobileForApp { Mobile = mobile });
            Assert.True(registered.Status);
            var code = _backend.SmsCode(mobile);

            var refused = await _services.GetAccessUserAsync(new LoginValues { UserName = mobile, Password = code + "9" });
            Assert.False(refused.Status);

            var signedIn = await _services.GetAccessUserAsync(new LoginValues { UserName = mobile, Password = code });
            Assert.True(signedIn.Status);
            Assert.Equal(mobile, signedIn.ReturnData.Mobil);
            Assert.True((await _services.IsUserValidAsync(mobile)).Result);
        }
    }
}
