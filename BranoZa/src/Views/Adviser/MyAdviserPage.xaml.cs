/*
 * Loads the signed-in adviser's questions once, as the page is built, and sets them straight as
 * the list view's items without a view model. A loading dialog covers the call, and a missing or
 * failed reply shows an error toast instead.
 */
using System;
using System.Collections.Generic;
using BranoZa.Library;
using BranoZa.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Adviser
{
    /// <summary>
    /// The questions users have asked the signed-in adviser.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAdviserPage : ContentPage
    {
        public MyAdviserPage()
        {
            InitializeComponent();
            LoadQuestions();
        }

        private async void LoadQuestions()
        {
            var loading = new MyLoading();
            loading.Show();
            // Only page 1 of 100 rows is requested, and no later page is loaded.
            var result = await App.ServiceManager.GetAdviserQuestionsAsync(AppUtility.GetAuthorizeCall(), new ServicesCall { Count = 100, Page = 1 });
            loading.Dismiss();
            // As with the user's own questions, the list arrives in ErrorList.
            if (result == null || !result.Result)
            {
                AppUtility.Toast("خطا در دریافت اطلاعات");
                return;
            }
            LvAdviserQuestions.ItemsSource = AppUtility.Deserialize<List<AdviserMasterView>>(result.ErrorList);
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
