/*
 * Adds the profile page constructor, which loads the XAML layout and then binds a new
 * EditProfileViewModel carrying the first-login flag.
 */
using BranoZa.Data;
using BranoZa.ValuesTemporary;
using BranoZa.ViewModels.Profile;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditProfilePage : ContentPage
    {
        #region Constructor

        /// <summary>
        /// Omitting the argument treats the page as a first login.
        /// </summary>
        public EditProfilePage(bool isFirstLogin = true)
        {
            InitializeComponent();
            BindingContext = new EditProfileViewModel() { IsFirstLogin = isFirstLogin };
        }

        #endregion
    }
}
