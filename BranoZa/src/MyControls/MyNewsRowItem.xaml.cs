/*
 * Shows one news category as a row: setting ProductCat fills the label and binds the list to a
 * view model for that category's first page of cafe news. The show-all button opens that
 * category's full news list modally, and list taps are passed to the host through ItemTapped.
 */
using System;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.ViewModels.NewsVm;
using BranoZa.Views.News;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyNewsRowItem
    {
        /// <summary>
        /// One-way property whose change callback rebuilds the row's contents each time a new
        /// category is set.
        /// </summary>
        public static BindableProperty ProductCatProperty = BindableProperty.Create(nameof(ProductCat), typeof(ProductCat), typeof(MyNewsRowItem), default(ProductCat), BindingMode.OneWay, null, HandleProductCatPropertyChanged);

        public ProductCat ProductCat
        {
            get => (ProductCat) GetValue(ProductCatProperty);
            set => SetValue(ProductCatProperty, value);
        }

        public event EventHandler<Syncfusion.ListView.XForms.ItemTappedEventArgs> ItemTapped;

        public MyNewsRowItem()
        {
            InitializeComponent();
        }

        
        private static void HandleProductCatPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (MyNewsRowItem) bindable;
            item.ProductCat = (ProductCat) newValue;
            item.InitData();
        }

        private void InitData()
        {
            LblCatName.Text = ProductCat.Title;

            // Each category change creates a new view model, whose Search asks for page 1 with a
            // Count of 20 for this category id.
            var nVm = new CafeNewsListViewModel(new Search
            {
                Id = ProductCat.id,
                Count = 20,
                Page = 1,
                Part = Part.CafeNews,
            });
            LvNewsList.BindingContext = nVm;
        }

        private void BtnShowAll_OnClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NewsListPage(ProductCat));
        }

        private void LvNewsList_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // The sender is this row rather than the list view, and the tap arguments are passed
            // on as they came.
            ItemTapped?.Invoke(this, e);
        }
    }
}
