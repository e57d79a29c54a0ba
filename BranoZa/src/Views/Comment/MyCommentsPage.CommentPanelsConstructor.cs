/*
 * Builds the page from its compiled XAML, then binds it to a new MyCommentsPageVM.
 */
using BranoZa.Library;
using BranoZa.ViewModels.Comment;

using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Comment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCommentsPage : ContentPage
    {

        public MyCommentsPage()
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML-built child views exist and inherit this
            // context.
            this.BindingContext = new MyCommentsPageVM();
        }

    }

}
