/*
 * Lets the user pick a state and then one of its cities through full-screen popups, and hands the
 * result to the host through events. Each picker button builds an SfPopupLayout holding
 * MyStateView or MyCityView and subscribes to a MessagingCenter message. The matching callback
 * updates the field and button text, then unsubscribes. A city can be chosen only after a state,
 * and picking a state clears the city.
 */
using System;
using BranoZa.Interface;
using BranoZa.Library;
using BranoZa.Models;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AnimationMode = Syncfusion.XForms.PopupLayout.AnimationMode;
using TextAlignment = Xamarin.Forms.TextAlignment;

namespace BranoZa.MyControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyStateCity : ContentView
    {
        /// <summary>
        /// Chosen city; null until it is seeded or picked, and reset to null whenever the state
        /// changes or is cleared.
        /// </summary>
        City _selectedCity;

        /// <summary>
        /// Chosen state; BtnCity_OnClicked refuses to open the city list while this is null.
        /// </summary>
        State _selectedState;

        public MyStateCity(City city)
        {
            InitializeComponent();
            Init(city);
        }

        /// <summary>
        /// A null city leaves both fields null and both buttons at their markup text. If the city
        /// has no State, the state button text is set to null.
        /// </summary>
        void Init(City city)
        {
            if (city != null)
            {
                _selectedCity = city;
                BtnCity.Text = city.Name;
                _selectedState = city.State;
                BtnState.Text = city.State?.Name;
            }
        }

        void BtnState_OnClicked(object sender, EventArgs e)
        {
            SfPopupLayout popupLayout = new SfPopupLayout
            {
                PopupView =
                {
                    AnimationMode = AnimationMode.SlideOnTop,
                    ShowFooter = false,
                    ShowHeader = false,
                    ShowCloseButton = true,
                    IsFullScreen = true
                },
                StaysOpen = true,
                IsOpen = true
            };
            // The list view is created inside the template and receives the popup instance it is
            // shown in.
            popupLayout.PopupView.ContentTemplate = new DataTemplate(() =>
            {
                var stk = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var view = new MyStateView(popupLayout);

                stk.Children.Add(view);

                return stk;
            });
            // Subscribed on each click and removed in StateCallBack, so this handler reacts to one
            // selection per opening.
            MessagingCenter.Subscribe<MyStateView, State>(this, "McStateSelected", StateCallBack);
            popupLayout.Show();
        }

        void StateCallBack(MyStateView arg1, State arg2)
        {
            // A positive id, e.g. 5, stores the state and still clears the city, since the old
            // city was picked under the previous state. An id of 0 or less clears both and
            // restores both placeholder texts.
            if (arg2.id > 0)
            {
                _selectedState = arg2;
                BtnState.Text = arg2.Name;

                _selectedCity = null;
                BtnCity.Text = "شهرستان";
            }
            else
            {
                _selectedState = null;
                BtnState.Text = "استان";

                _selectedCity = null;
                BtnCity.Text = "شهرستان";
            }

            MessagingCenter.Unsubscribe<MyStateView, State>(this, "McStateSelected");
        }

        void BtnCity_OnClicked(object sender, EventArgs e)
        {
            // The city list is loaded by state id, so without a state a short toast is shown and
            // no popup opens.
            if (_selectedState == null)
            {
                DependencyService.Get<IToast>().Show("لطفا ابتدا استان مورد نظر را انتخاب نمایید", ToastLen.Short);
                return;
            }

            SfPopupLayout popupLayout = new SfPopupLayout
            {
                PopupView =
                {
                    AnimationMode = AnimationMode.SlideOnTop,
                    ShowFooter = false,
                    ShowHeader = false,
                    ShowCloseButton = true,
                    IsFullScreen = true
                },
                StaysOpen = true,
                IsOpen = true
            };
            popupLayout.PopupView.ContentTemplate = new DataTemplate(() =>
            {
                var stk = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                // _selectedState is read when the template runs. The check at the top of this
                // handler has already ensured it was set.
                var view = new MyCityView(popupLayout, _selectedState.id);

                stk.Children.Add(view);

                return stk;
            });
            MessagingCenter.Subscribe<MyCityView, City>(this, "McCitySelected", CityCallBack);
            popupLayout.Show();
        }

        void CityCallBack(MyCityView arg1, City arg2)
        {
            // Same id rule as for states, but a non-positive id clears only the city.
            if (arg2.id > 0)
            {
                _selectedCity = arg2;
                BtnCity.Text = arg2.Name;
            }
            else
            {
                _selectedCity = null;
                BtnCity.Text = "شهرستان";
            }

            MessagingCenter.Unsubscribe<MyCityView, City>(this, "McCitySelected");
        }

        #region Self Event

        /// <summary>
        /// Raised with the selected city, which is null when no city was chosen.
        /// </summary>
        public event EventHandler<City> ButtonOkClicked;

        public event EventHandler ButtonCancelClicked;

        #endregion

        /// <summary>
        /// Before raising the event, the current state is written into the selected city object, so
        /// the handler receives a City whose State matches the state button. With no city chosen,
        /// the handler receives null.
        /// </summary>
        void BtnOk_OnClicked(object sender, EventArgs e)
        {
            if (_selectedCity != null)
            {
                _selectedCity.State = _selectedState;
            }

            ButtonOkClicked?.Invoke(this, _selectedCity);
        }

        void BtnCancel_OnClicked(object sender, EventArgs e)
        {
            ButtonCancelClicked?.Invoke(this, e);
        }
    }
}
