/*
 * Covers app start-up: the tab page, sign-in of a user stored on the device, and the loaded
 * settings. It also covers the page shown while there is no network, which its refresh button
 * closes once the network is back, and the page shown when the build is below the required
 * version. The network is switched through the PHONE_NETWORK variable. The required version comes
 * from stub data edited before a Backend is built over it.
 */
using System;
using System.IO;
using BranoZa.Library;
using BranoZa.Views;
using BranoZa.Views.Profile;
using Xunit;

namespace BranoZa.Tests
{
    [Collection("backend")]
    public class StartTests
    {
        public StartTests(Backend backend)
        {
        }

        [Fact]
        public void StartShowsTheTabsSignsTheStoredUserInAndLoadsTheSettings()
        {
            var phone = TestApp.Start("09120000001", "sara1234");

            Assert.IsType<MainPage>(phone.TopPage);
            // The settings loaded from the back end report AndroidVersion 45.
            Assert.Equal(45, AppUtility.AppSetting.AndroidVersion);
            phone.Tap("پروفایل");
            Assert.Contains("سارا احمدی", phone.Screen);
            Assert.Contains("09120000001", phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void WithoutANetworkTheNoInternetPageShowsAndItsRetryClosesItOnceTheNetworkIsBack()
        {
            // PHONE_NETWORK set to none cuts the network. The finally block clears it, so a
            // failure here cannot leave later tests offline.
            Environment.SetEnvironmentVariable("PHONE_NETWORK", "none");
            try
            {
                var phone = TestApp.Start();
                Assert.True(phone.WaitUntil(() => phone.TopPage is NoInternetPage, TestApp.Wait), phone.Screen);
                phone.Tap("BtnRefresh");
                // Refreshing while still offline keeps NoInternetPage on top.
                Assert.IsType<NoInternetPage>(phone.TopPage);
                Environment.SetEnvironmentVariable("PHONE_NETWORK", null);
                phone.Tap("BtnRefresh");
                Assert.True(phone.WaitUntil(() => phone.TopPage is MainPage, TestApp.Wait), phone.Screen);
                phone.Quit();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PHONE_NETWORK", null);
            }
        }

        [Fact]
        public void AnExpiredBuildShowsTheAppExpiredPage()
        {
            // Raising MinAndroidVersion in the stub from 40 to 50 makes the app show
            // AppExpiredPage on start.
            var data = File.ReadAllText(Path.Combine(Backend.Root, "stubs/ShopServer/data.json")).Replace("\"MinAndroidVersion\": 40", "\"MinAndroidVersion\": 50");
            using (new Backend(data))
            {
                var phone = TestApp.Start();
                Assert.True(phone.WaitUntil(() => phone.TopPage is AppExpiredPage, TestApp.Wait), phone.Screen);
                phone.Quit();
            }
        }
    }
}
