using System;
using System.IO;
using Android;
using BranoZa.Droid;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Views.Profile;
using Xunit;

namespace BranoZa.Tests
{
    [Collection("backend")]
    public class StartTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        public StartTests(Backend backend)
        {
        }

        [Fact]
        public void StartShowsTheTabsSignsTheStoredUserInAndLoadsTheSettings()
        {
            AppUtility.StoreInDevice("MyUser", new AppUser { FName = "سارا", LName = "احمدی", Mobil = "09120000001", Password = AppUtility.Encrypt("sara1234") });
            var phone = Phone.Start(typeof(MainActivity));

            Assert.True(phone.WaitUntil(() => AppUtility.MyUser != null && AppUtility.AppSetting?.AndroidVersion == 45, Wait), phone.Screen);
            Assert.IsType<MainPage>(phone.TopPage);
            phone.Tap("پروفایل");
            Assert.Contains("سارا احمدی", phone.Screen);
            Assert.Contains("09120000001", phone.Screen);
            phone.Quit();
        }

        [Fact]
        public void AnExpiredBuildShowsTheAppExpiredPage()
        {
            var data = File.ReadAllText(Path.Combine(Backend.Root, "stubs/ShopServer/data.json")).Replace("\"MinAndroidVersion\": 40", "\"MinAndroidVersion\": 50");
            using (new Backend(data))
            {
                var phone = Phone.Start(typeof(MainActivity));
                Assert.True(phone.WaitUntil(() => phone.TopPage is AppExpiredPage, Wait), phone.Screen);
                phone.Quit();
            }
        }
    }
}
