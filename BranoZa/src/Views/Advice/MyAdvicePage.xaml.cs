/*
 * Binds only the list view to a new MyAdviceViewModel when the page is built and pops the page
 * through AppUtility when the back button is clicked.
 */
using System;
using BranoZa.Library;
using BranoZa.ViewModels.AdviceVm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Advice
{
    /// <summary>
    /// The signed-in user's questions to advisers, page by page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAdvicePage : ContentPage
    {
        public MyAdvicePage()
        {
            InitializeComponent();
            LvMyAdvice.BindingContext = new MyAdviceViewModel();
        }

        private void BtnPageBack_OnClicked(object sender, EventArgs e)
        {
            AppUtility.PopPage(this);
        }
    }
}
