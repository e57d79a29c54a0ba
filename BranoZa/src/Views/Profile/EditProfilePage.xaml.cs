/*
 * Lets the user edit a copy of the current user's profile and save it to the server. The
 * constructor binds a clone of AppUtility.MyUser, so edits stay off the stored user until a save
 * succeeds. The calendar and clear-birthday handlers write into that same bound clone. Saving
 * builds a UserEdit from the clone plus the selected sex segment.
 */
using System;
using Acr.UserDialogs;
using BranoZa.Library;
using BranoZa.Models;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditProfilePage : ContentPage
    {
        public EditProfilePage()
        {
            InitializeComponent();
            var myUserClone = CloneHelper.Clone(AppUtility.MyUser);
            BindingContext = myUserClone;
            Init(myUserClone);
        }

        private void Init(User myUserClone)
        {
            try
            {
                // Both name boxes are editable only while both are blank; once either holds text,
                // both are locked.
                TxtFName.IsEnabled = TxtLName.IsEnabled = string.IsNullOrWhiteSpace(TxtFName.Text) && string.IsNullOrWhiteSpace(TxtLName.Text);

                // Sex enum values sit one above segment indexes, so a value of 1 selects segment
                // 0; saving adds the one back.
                SControlSex.SelectedIndex = (int)myUserClone.Sex - 1;
            }
            catch (Exception e)
            {
            }
        }


        private async void BtnSaveUserInfo_OnClicked(object sender, EventArgs e)
        {
            IUserDialogs dialogs = AppUtility.GetDialog();
            var myLoading = new MyLoading();
            try
            {
                var userInfo = (User)BindingContext;
                var authorize = AppUtility.GetAuthorizeCall();
                var userEdit = new UserEdit
                {
                    FName = userInfo.FName,
                    LName = userInfo.LName,
                    Address = userInfo.Address,
                    CardBank = userInfo.CardBank,
                    Shaba = userInfo.Shaba,
                    BirthDay = userInfo.BirthDay,
                    Email = userInfo.Email,
                    DadName = userInfo.DadName,
                    NCode = userInfo.NCode,
                    PostalCode = userInfo.PostalCode,
                    Tel = userInfo.Tel,
                    TelegramNumber = userInfo.TelegramNumber,
                    Sex = (Sex)SControlSex.SelectedIndex + 1
                };
                // The loading indicator covers only the server call and is dismissed before any
                // toast.
                myLoading.Show();
                ResultValue<User> resultValue = await App.ServiceManager.EditUserNew2Async(authorize, userEdit);
                myLoading.Dismiss();
                // The server's message is shown whether the save succeeded or not.
                dialogs.Toast(resultValue.Messages);
                if (!resultValue.Status)
                    return;

                // Only on success is the stored user replaced, with the server's returned copy,
                // and the page closed.
                AppUtility.MyUser = resultValue.ReturnData;
                AppUtility.PopPage(this);

            }
            catch (Exception e2)
            {
                myLoading.Dismiss();
                dialogs.Toast("خطا در ثبت اطلاعات در سرور");
                dialogs.Toast("اتصال اینترنت خود را چک کنید");
            }
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }

        private void Button_OnClicked(object sender, EventArgs e)
        {
            var myCalendarPage = new CalendarPage();
            // Subscribing before the push ensures the picked date reaches Calc_SelectDate.
            myCalendarPage.SelectDate += Calc_SelectDate;
            Navigation.PushModalAsync(myCalendarPage);
        }

        private void Calc_SelectDate(object sender, DateTime e)
        {
            var myUserClone = (User)BindingContext;
            myUserClone.BirthDay = e;
            // The model and the visible text box are updated separately.
            TxtBirthday.Text = DateTimes.GetDate(e);
        }

        private void BtnDelBirthDay_OnClicked(object sender, EventArgs e)
        {
            var myUserClone = (User)BindingContext;
            // A null birthday is sent as-is on the next save.
            myUserClone.BirthDay = null;
            TxtBirthday.Text = "";
        }
    }
}
