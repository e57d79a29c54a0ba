/*
 * Edits an order description held in the static BasketPage.OrderDesc: it is loaded into TxtDesc
 * when the page is created and copied back only on save.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderDescriptionPage : ContentPage
    {
        public OrderDescriptionPage()
        {
            InitializeComponent();
            
            TxtDesc.Text = BasketPage.OrderDesc;
        }

        private void MenuItem_OnClicked(object sender, EventArgs e)
        {
            // Clearing only empties the text box; the stored description stays until the user
            // saves.
            TxtDesc.Text = string.Empty;
        }

        private void BtnSaveOrderDesc_OnClicked(object sender, EventArgs e)
        {
            BasketPage.OrderDesc = TxtDesc.Text;
            // Returns to the previous page without awaiting the pop.
            Navigation.PopAsync();
        }
    }
}
