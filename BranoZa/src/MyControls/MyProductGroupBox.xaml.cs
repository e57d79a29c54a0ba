/*
 * Shows one product category as a titled box: the constructor sets the title and starts loading
 * that category's 20 newest products into the list view, and a tap raises ViewAllClick with the
 * category so the host can open the full listing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.Paging;
using BranoZa.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProductGroupBox
    {
        private readonly ProductCat _productCat;
        
        public MyProductGroupBox(ProductCat productCat)
        {
            InitializeComponent();
             _productCat = productCat;

             LblTitle.Text = productCat.Title;
             // LoadData is async void, so the constructor returns before any items arrive and the
             // caller cannot await or catch a failed fetch.
             LoadData();

        }

        public event EventHandler<ProductCat> ViewAllClick;


        private async void LoadData()
        {
            AdvancedProductFilter advancedProductFilter = new AdvancedProductFilter{CatId =_productCat.id};
            AdvancedSearchProductCallerDto advancedSearchProductCallerDto = new AdvancedSearchProductCallerDto()
            {
                Count = 20,
                Page = 1,
                ProductSort = AdvancedProductSort.Newest,
                Filter = advancedProductFilter
            };
            var loading = AppUtility.GetDialog().Loading();
            var result = await App.ServiceManager.AdvancedSearchProductAsync(advancedSearchProductCallerDto);
            // The loading dialog is closed before the result is checked, so it also closes when
            // nothing comes back.
            loading?.Hide();
            loading?.Dispose();
            // A null result, or one without data, leaves the list empty with no message.
            if (result?.ReturnData == null)
            {
                return;
            }

            // ReturnData is turned into a string and deserialized into the paging wrapper, and
            // only its Data page is bound.
            PagingResultDto<List<AdvancedSearchProductDto>> productCar = AppUtility.Deserialize<PagingResultDto<List<AdvancedSearchProductDto>>>(result.ReturnData.ToString());
            LvProductView.ItemsSource = productCar.Data;
        }
        
        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            ViewAllClick?.Invoke(this, _productCat);
        }
    }
}
