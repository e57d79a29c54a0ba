using BranoZa.Controls;
using BranoZa.Data;
using BranoZa.Handlers.Auth;
using BranoZa.Models;
using BranoZa.Enums;
using BranoZa.ValuesTemporary;
using BranoZa.Views.Auth;
using BranoZa.Services;
using System.Linq;
using Xamarin.Essentials;
using System.Windows.Input;
using BranoZa.Models.Home_Models;
using BranoZa.UiHandlers;
using System.Security.Cryptography;

namespace BranoZa.ViewModels.Profile
{
    /// <summary>
    /// Every bindable property reads and writes a field of the single User instance, so the model
    /// always holds the current screen values.
    /// </summary>
    public class EditProfileViewModel : MyViewModel
    {
        #region Init Model

        private User user;

        #endregion

        #region Commands

        public ICommand CategoryCommand { get; private set; }

        #endregion

        #region Constructor

        public EditProfileViewModel()
        {
            // User must exist before any binding reads, or each getter would throw.
            user = new User();
            CategoryCommand = new Xamarin.Forms.Command<string>((id) => { CategorySelect(id); });
        }

        #endregion

        #region Methods

        public int id
        {
            get => user.id;
            set => SetProperty(ref user.id,value);
        }

        public string FName
        {
            get => user.FName;
            // FullName has no setter, so changes to FName must raise its notification here for the
            // UI to refresh.
            set => SetProperty(ref user.FName,value,onChanged:()=> OnPropertyChanged(nameof(FullName)));
        }

        public string LName
        {
            get => user.LName;
            // Same as FName: FullName depends on LName too.
            set => SetProperty(ref user.LName, value, onChanged: () => OnPropertyChanged(nameof(FullName)));
        }

        public string Mobil
        {
            get => user.Mobil;
            set => SetProperty(ref user.Mobil,value);
        }
        public string NCode
        {
            get => user.NCode;
            set => SetProperty(ref user.NCode, value);
        }
        public string Tel
        {
            get => user.Tel;
            set => SetProperty(ref user.Tel, value);
        }

        public string BirthDayTxt
        {
            get => user.BirthDayTxt;
            set => SetProperty(ref user.BirthDayTxt, value);
        }
        public APIGlobalEnums.Sex? SexEnum
        {
            get => user.SexEnum;
            set=>SetProperty(ref user.SexEnum,value);
        }

        public string Email
        {
            get => user.Email;
            set => SetProperty(ref user.Email, value);
        }
        public string DadName
        {
            get => user.DadName;
            set => SetProperty(ref user.DadName, value);
        }
        public string UserProfileImageName
        {
            get => user.UserProfileImageName;
            set => SetProperty(ref user.UserProfileImageName, value);
        }
        public string TelegramNumber
        {
            get => user.TelegramNumber;
            set => SetProperty(ref user.TelegramNumber, value);
        }
        public WalletBalanceType? WalletBalanceTypeEnum
        {
            get => user.WalletBalanceTypeEnum;
            set => SetProperty(ref user.WalletBalanceTypeEnum, value);
        }
        public string CardBank
        {
            get => user.CardBank;
            set => SetProperty(ref user.CardBank, value);
        }
        public string Shaba
        {
            get => user.Shaba;
            set => SetProperty(ref user.Shaba, value);
        }

        #region Custom Props

        public string FullName
        {
            // Concat treats null as empty, so two null names give "", and "Ali" plus "Rezaei" give
            // "AliRezaei" with no separator.
            get=>string.Concat(FName, LName).Length == 0?"":string.Concat(FName,LName);
        }

        #endregion

        #endregion

        #region Command Methods

        /// <summary>
        /// Receives the string parameter passed to CategoryCommand; it has no body, so executing
        /// the command changes nothing.
        /// </summary>
        public void CategorySelect(string Id)
        {
        }

        #endregion
    }
}
