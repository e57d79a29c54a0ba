/*
 * Builds the row cell for news hint category entries: a horizontal stack with a leading icon-font
 * glyph, the entry's title bound from its binding context, and a trailing glyph pushed to the
 * row's right end.
 */
using BranoZa.DbServices.Interfaces;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.NewsSearch;
using FFImageLoading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    public partial class FullSearchPage : ContentPage
    {
        private sealed partial class NewsHintCategoryTemplate
        {
            /// <summary>
            /// Each call builds and returns a new ViewCell with its own labels. The return type is
            /// object, so no two rows share one view tree.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();

                var rowLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var searchIconLabel = new Label();
                // The font family is a dynamic resource, so it follows the resource entry named
                // AwasomeRegular and updates if that entry changes. The Text below is a glyph code
                // in that font.
                searchIconLabel.SetDynamicResource(Label.FontFamilyProperty, "AwasomeRegular");
                searchIconLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                searchIconLabel.Text = "\uF002";
                searchIconLabel.VerticalTextAlignment = TextAlignment.Center;
                rowLayout.Children.Add(searchIconLabel);

                var titleLabel = new Label();
                titleLabel.SetDynamicResource(Label.FontFamilyProperty, "BoldFont");
                titleLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                // The binding is by property name against the cell's BindingContext, so text
                // appears only for items that expose a Title property.
                titleLabel.SetBinding(Label.TextProperty, nameof(SearchNewsHintCatDto.Title));
                titleLabel.TextColor = Color.Black;
                titleLabel.VerticalTextAlignment = TextAlignment.Center;
                rowLayout.Children.Add(titleLabel);

                var bellIconLabel = new Label();
                bellIconLabel.SetDynamicResource(Label.FontFamilyProperty, "AwasomeRegular");
                bellIconLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                // EndAndExpand gives this label the leftover horizontal space, which places it at
                // the row's right edge after the title.
                bellIconLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
                bellIconLabel.Text = "\uE09F";
                bellIconLabel.VerticalTextAlignment = TextAlignment.Center;
                rowLayout.Children.Add(bellIconLabel);

                cell.View = rowLayout;
                return cell;
            }
        }
    }

}
