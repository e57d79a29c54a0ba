/*
 * Draws a Persian month as rows of buttons and rebuilds the whole view tree on every change, so no
 * button outlives one Build. _year, _month and _view decide what is drawn; the arrows call Move,
 * and the title and cell handlers change that state or SelectedDate and call Build again. Style
 * properties are read only inside Build, so a value set later shows from the next rebuild, such as
 * the one OnParentSet runs when the control is placed.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace XamPersianCalendar
{
    public class DateTimeEventArgs : EventArgs
    {
        public DateTime DateTime { get; set; }
    }

    /// <summary>
    /// A Persian (solar hijri) month of day buttons under a title with arrows; a day click raises
    /// DateClicked. With EnableTitleMonthYearView the title switches to a year, then a month pick.
    /// </summary>
    public class Calendar : ContentView
    {
        private static readonly PersianCalendar Persian = new PersianCalendar();
        /// <summary>
        /// Column headers, Saturday first, in the same order as the day grid's columns.
        /// </summary>
        private static readonly string[] WeekDays = { "ش", "ی", "د", "س", "چ", "پ", "ج" };
        private int _year, _month;
        private DateTypeEnum _view = DateTypeEnum.Normal;

        public event EventHandler<DateTimeEventArgs> DateClicked;

        public Calendar()
        {
            _year = Persian.GetYear(DateTime.Today);
            _month = Persian.GetMonth(DateTime.Today);
            Build();
        }

        public DateTime? SelectedDate { get; private set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Color DatesBackgroundColor { get; set; } = Color.White;
        public double DatesFontSize { get; set; } = 12;
        public string DatesFontFamily { get; set; }
        public Color DisabledBackgroundColor { get; set; }
        public Color DisabledBorderColor { get; set; }
        public int DisabledBorderWidth { get; set; }
        public double DisabledFontSize { get; set; }
        public bool EnableTitleMonthYearView { get; set; }
        public bool MultiSelectDates { get; set; }
        public bool SelectRange { get; set; }
        public bool ShowInBetweenMonthLabels { get; set; }
        public string NumberOfWeekFontFamily { get; set; }
        public Color SelectedBorderColor { get; set; }
        public int SelectedBorderWidth { get; set; }
        public double SelectedFontSize { get; set; } = 12;
        public string SelectedFontFamily { get; set; }
        public Color SelectedTextColor { get; set; } = Color.Red;
        public double TitleLabelFontSize { get; set; } = 20;
        public string TitleLabelFontFamily { get; set; }
        public string TitleLeftArrowText { get; set; } = "←";
        public Color TitleLeftArrowTextColor { get; set; } = Color.Black;
        public string TitleLeftArrowFontFamily { get; set; }
        public string TitleRightArrowText { get; set; } = "→";
        public Color TitleRightArrowTextColor { get; set; } = Color.Black;
        public string TitleRightArrowFontFamily { get; set; }
        public FontAttributes WeekdaysFontAttributes { get; set; }
        public double WeekdaysFontSize { get; set; } = 12;
        public string WeekdaysFontFamily { get; set; }
        public bool WeekdaysShow { get; set; } = true;

        protected override void OnParentSet()
        {
            base.OnParentSet();
            Build();
        }

        private void Move(int step)
        {
            // Each view moves by one screen: twelve years in the year grid, which shows twelve
            // years; one year in the month grid; one month in the days.
            if (_view == DateTypeEnum.Year) _year += 12 * step;
            else if (_view == DateTypeEnum.Month) _year += step;
            else
            {
                _month += step;
                // Wrapping assumes a step of 1 or -1, the only values the arrows pass; from month
                // 1, step -1 gives month 12 of the previous year.
                if (_month < 1) { _month = 12; _year--; }
                if (_month > 12) { _month = 1; _year++; }
            }
            Build();
        }

        private void Build()
        {
            var left = new Button { Text = TitleLeftArrowText, TextColor = TitleLeftArrowTextColor, FontFamily = TitleLeftArrowFontFamily };
            var right = new Button { Text = TitleRightArrowText, TextColor = TitleRightArrowTextColor, FontFamily = TitleRightArrowFontFamily };
            var title = new Button { Text = _view == DateTypeEnum.Normal ? $"{_year}/{_month:00}" : _year.ToString(), FontSize = TitleLabelFontSize, FontFamily = TitleLabelFontFamily, HorizontalOptions = LayoutOptions.CenterAndExpand };
            left.Clicked += (s, e) => Move(-1);
            right.Clicked += (s, e) => Move(1);
            title.Clicked += (s, e) =>
            {
                if (!EnableTitleMonthYearView) return;
                // From either grid the title returns to the days; only the day view opens the year
                // grid.
                _view = _view == DateTypeEnum.Normal ? DateTypeEnum.Year : DateTypeEnum.Normal;
                Build();
            };
            var rows = new StackLayout { Children = { new StackLayout { Orientation = StackOrientation.Horizontal, Children = { left, title, right } } } };

            if (_view == DateTypeEnum.Year)
                AddCells(rows, 12, 4, i => (_year - 6 + i).ToString(), i => { _year = _year - 6 + i; _view = DateTypeEnum.Month; });
            else if (_view == DateTypeEnum.Month)
                AddCells(rows, 12, 4, i => (i + 1).ToString("00"), i => { _month = i + 1; _view = DateTypeEnum.Normal; });
            else
            {
                if (WeekdaysShow)
                {
                    var header = new StackLayout { Orientation = StackOrientation.Horizontal };
                    foreach (var day in WeekDays)
                        header.Children.Add(new Label { Text = day, FontSize = WeekdaysFontSize, FontAttributes = WeekdaysFontAttributes, FontFamily = WeekdaysFontFamily, HorizontalOptions = LayoutOptions.FillAndExpand });
                    rows.Children.Add(header);
                }
                // Saturday starts the Persian week, so a month's first day sits in column (DayOfWeek + 1) % 7.
                var first = Persian.ToDateTime(_year, _month, 1, 0, 0, 0, 0);
                // A month that starts on a Friday (DayOfWeek 5) gets offset 6, six blank cells
                // before day 1; one that starts on a Saturday (6) gets 0.
                var offset = ((int)first.DayOfWeek + 1) % 7;
                var days = Persian.GetDaysInMonth(_year, _month);
                // Cells before offset get null text and so become blank, disabled buttons; with
                // offset 6 and 31 days that is 37 cells, five full rows and a last row of two.
                AddCells(rows, offset + days, 7, i => i < offset ? null : (i - offset + 1).ToString(), i =>
                {
                    // Cell i is day i - offset + 1, so adding i - offset days to the month's first
                    // day gives the clicked date as a DateTime.
                    SelectedDate = first.AddDays(i - offset);
                    DateClicked?.Invoke(this, new DateTimeEventArgs { DateTime = SelectedDate.Value });
                });
            }
            Content = new Frame { BorderColor = BorderColor, Padding = 0, Content = rows };
        }

        private void AddCells(StackLayout rows, int count, int perRow, Func<int, string> text, Action<int> clicked)
        {
            StackLayout row = null;
            for (var i = 0; i < count; i++)
            {
                if (i % perRow == 0) rows.Children.Add(row = new StackLayout { Orientation = StackOrientation.Horizontal });
                var cell = new Button { Text = text(i) ?? "", IsEnabled = text(i) != null, BackgroundColor = DatesBackgroundColor, FontSize = DatesFontSize, FontFamily = DatesFontFamily, HorizontalOptions = LayoutOptions.FillAndExpand };
                // A copy per pass is needed, since all handlers would otherwise share the one loop
                // variable and see its final value.
                var index = i;
                cell.Clicked += (s, e) =>
                {
                    clicked(index);
                    // The callback changes the state first, so the rebuild draws the new view; a
                    // day click raises DateClicked before the rebuild.
                    Build();
                };
                row.Children.Add(cell);
            }
        }
    }
}
