/*
 * Exposes one User model's fields as bindable properties for a profile edit form. Each property
 * reads the wrapped user directly and writes back by handing SetProperty the current value, the
 * new value and a setter lambda. First and last name also pass an onChanged callback that
 * announces the derived FullName.
 */
using BranoZa.Library;
using BranoZa.Models;
using System.Linq;
using Xamarin.Essentials;
using System.Windows.Input;
using System.Security.Cryptography;

namespace BranoZa.ViewModels.Profile
{
    public class EditProfileViewModel : MyViewModel
    {
        #region Init Model

        /// <summary>
        /// Single backing model: every getter below reads it and every setter writes it.
        /// </summary>
        private User user;

        #endregion

        #region Commands

        public ICommand CategoryCommand { get; private set; }

        #endregion

        #region Constructor

        public EditProfileViewModel()
        {
            // Starts from a fresh User, so properties return what a new User holds until set.
            user = new User();
            // The command's string parameter from the view is forwarded to CategorySelect.
            CategoryCommand = new Xamarin.Forms.Command<string>((id) => { CategorySelect(id); });
        }

        #endregion

        #region Methods

        public int id
        {
            get => user.id;
            set => SetProperty(user.id, value, v => user.id = v);
        }

        public string FName
        {
            get => user.FName;
            // A first-name change also raises a change for FullName, because FullName has no
            // setter and is computed from FName and LName; LName does the same.
            set => SetProperty(user.FName, value, v => user.FName = v,onChanged:()=> OnPropertyChanged(nameof(FullName)));
        }

        public string LName
        {
            get => user.LName;
            set => SetProperty(user.LName, value, v => user.LName = v, onChanged: () => OnPropertyChanged(nameof(FullName)));
        }

        public string Mobil
        {
            get => user.Mobil;
            set => SetProperty(user.Mobil, value, v => user.Mobil = v);
        }
        public string NCode
        {
            get => user.NCode;
            set => SetProperty(user.NCode, value, v => user.NCode = v);
        }
        public string Tel
        {
            get => user.Tel;
            set => SetProperty(user.Tel, value, v => user.Tel = v);
        }

        public string BirthDayTxt
        {
            get => user.BirthDayTxt;
            // The setter converts the entered text with DateTimes.GetGregorian and stores it in
            // user.BirthDay, while the getter reads user.BirthDayTxt.
            set => SetProperty(user.BirthDayTxt, value, v => user.BirthDay = DateTimes.GetGregorian(v));
        }
        public Sex SexEnum
        {
            get => user.Sex;
            set=>SetProperty(user.Sex, value, v => user.Sex = v);
        }

        public string Email
        {
            get => user.Email;
            set => SetProperty(user.Email, value, v => user.Email = v);
        }
        public string DadName
        {
            get => user.DadName;
            set => SetProperty(user.DadName, value, v => user.DadName = v);
        }
        public string UserProfileImageName
        {
            get => user.Image;
            set => SetProperty(user.Image, value, v => user.Image = v);
        }
        public string TelegramNumber
        {
            get => user.TelegramNumber;
            set => SetProperty(user.TelegramNumber, value, v => user.TelegramNumber = v);
        }
        public string CardBank
        {
            get => user.CardBank;
            set => SetProperty(user.CardBank, value, v => user.CardBank = v);
        }
        public string Shaba
        {
            get => user.Shaba;
            set => SetProperty(user.Shaba, value, v => user.Shaba = v);
        }

        #region Custom Props

        public string FullName
        {
            // Joins the names with no separator, e.g. "Jo" and "Lee" give "JoLee"; string.Concat
            // treats null as empty, so null or empty names yield "".
            get=>string.Concat(FName, LName).Length == 0?"":string.Concat(FName,LName);
        }

        #endregion

        #endregion

        #region Command Methods

        public void CategorySelect(string Id)
        {
        }

        #endregion
    }
}
