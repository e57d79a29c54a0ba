/*
 * Shows one product property as a selectable list of its detail values and keeps each detail's
 * highlight in step with the list's selection. The constructor wraps the property's details in a
 * view model and binds the list view to it. List selection changes clear the removed detail and
 * mark the added one, which sets the label to "property:value" and raises SelectedItemChanged.
 * SelectFirstItem selects the first detail from code.
 */
using System;
using BranoZa.Models;
using BranoZa.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MySelectableProductProperty : ContentView
    {
        readonly MyProductPropertyItem _myProductPropertyItem;
        private static void UnSetItem(MyProductPropertyItemDetails item)
        {
            item.SelectionBorderHighlight = Color.LightGray;
            item.IsSelectItem = false;
        }

        private void SetItem(MyProductPropertyItemDetails item)
        {
            item.SelectionBorderHighlight = Color.Red;
            item.IsSelectItem = true;
            LblDisplay.Text = _myProductPropertyItem.PersianTitle + ":" + item.PersianTitle;
            // Handlers get this control as sender and null event args, so they must read the
            // selection from the control.
            SelectedItemChanged?.Invoke(this, null);
        }

        public readonly ProductPropertyItemViewModel ProductPropertyItemVm;

        public event EventHandler SelectedItemChanged;
        public MySelectableProductProperty(MyProductPropertyItem myProductPropertyItem)
        {
            InitializeComponent();
            _myProductPropertyItem = myProductPropertyItem;
            ProductPropertyItemVm = new ProductPropertyItemViewModel(myProductPropertyItem.MyProductPropertyItemDetailses);
            LvProductPropertyItem.BindingContext = ProductPropertyItemVm;
        }

        public void SelectFirstItem()
        {
            // At least one detail is needed here; an empty collection throws at index 0.
            LvProductPropertyItem.SelectedItem = ProductPropertyItemVm.ProductPropertyItemViewCollection[0];
            SetItem(ProductPropertyItemVm.ProductPropertyItemViewCollection[0]);
        }

        private void LvProductPropertyItem_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
        }

        private void LvProductPropertyItem_OnSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Only the first removed item and the first added item are handled.
            if (e.RemovedItems.Count > 0)
            {
                if (e.RemovedItems[0] is MyProductPropertyItemDetails item)
                    UnSetItem(item);
            }

            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is MyProductPropertyItemDetails item)
                    SetItem(item);
            }
        }
    }
}
