/*
 * Builds the view for each order item: a stack showing the first image twice, the name, a
 * read-only rating, the content text and a nested list of order details. Each control binds
 * through a string path on the item set as binding context.
 */
using BranoZa.Models;
using BranoZa.Services;
using BranoZa.Views.Formating;
using Syncfusion.ListView.XForms;
using Syncfusion.SfRating.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderProductListPage : ContentPage
    {
        private DataTemplate CreateOrderItemTemplate()
        {
            // The lambda runs once per item view created, so each item gets its own set of
            // controls.
            return new DataTemplate(() =>
            {
                var thumbnail = new Image { Aspect = Aspect.AspectFill };
                // The indexer path shows only the first image; AspectFill crops it, while the copy
                // below uses AspectFit to show it whole.
                thumbnail.SetBinding(Image.SourceProperty, "ImagesList[0]");

                var preview = new Image { Aspect = Aspect.AspectFit };
                preview.SetBinding(Image.SourceProperty, "ImagesList[0]");

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, "Name");

                // ReadOnly lets the stars display Rate without a tap changing it.
                var rating = new SfRating { ReadOnly = true };
                rating.SetBinding(SfRating.ValueProperty, "Rate");

                var contentLabel = new Label();
                contentLabel.SetBinding(Label.TextProperty, "Content");

                var detailsList = new SfListView();
                // The inner list takes the item's OrderDetails collection as its source.
                detailsList.SetBinding(SfListView.ItemsSourceProperty, "OrderDetails");

                return new StackLayout
                {
                    Children =
                    {
                        thumbnail,
                        preview,
                        nameLabel,
                        rating,
                        contentLabel,
                        detailsList
                    }
                };
            });
        }
    }
}
