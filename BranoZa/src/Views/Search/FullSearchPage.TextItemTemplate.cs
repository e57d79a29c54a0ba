/*
 * Builds the search page and provides a list row template that shows each bound item as bold text
 * inside a flat card. The constructor loads the XAML layout and hands any failure to the shared
 * exception handler rather than letting it escape. The template looks up the bold font each time a
 * row is created, checking page resources before application resources.
 */
using BranoZa.Library;
using BranoZa.Library.Controls;
using BranoZa.Library.Controls.Buttons;
using BranoZa.Library.Controls.Button;


using BranoZa.Models;
using BranoZa.Models.Branch;
using BranoZa.Persistence;
using BranoZa.ViewModels;
using BranoZa.ViewModels.Base;
using BranoZa.ViewModels.ShopProductViewModels;
using BranoZa.Views.Badge;
using BranoZa.Views.Search;
using Syncfusion.XForms.Cards;
using Syncfusion.XForms.NumericUpDown;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BranoZa.Views.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FullSearchPage : ContentPage
    {
        public FullSearchPage()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                ex.ExceptionHandle("FullSearchPage", "contructor");
            }
        }

        private DataTemplate CreateTextItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                label.FontFamily = FindBoldFont();
                // The "." path binds the label to the whole item, so each item's string form is
                // shown.
                label.SetBinding(Label.TextProperty, ".");

                var card = new SfCardView
                {
                    Padding = new Thickness(7, 0),
                    BackgroundColor = Color.WhiteSmoke,
                    HasShadow = false,
                    Content = label
                };

                // A ListView item template has to produce a cell, so the card is wrapped in a
                // ViewCell.
                return new ViewCell { View = card };
            });
        }

        private string FindBoldFont()
        {
            // A page-level "BoldFont" takes precedence over the application one. A non-string
            // value returns null here instead of falling through to the application lookup.
            if (Resources != null && Resources.TryGetValue("BoldFont", out var pageFont))
                return pageFont as string;

            if (Application.Current != null && Application.Current.Resources.TryGetValue("BoldFont", out var appFont))
                return appFont as string;

            // A null FontFamily leaves the label in the platform default font.
            return null;
        }
    }
}
