/*
 * View models for one advice request and its entries. The master holds the request's title,
 * parties, date, status and payment flags, plus a list of detail items. Each detail item has a
 * comment, a byte payload and a message format. Two read-only properties convert stored values for
 * display.
 */
using BranoZa.Library;
using Xamarin.Forms;
using System;
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class AdviserMasterView
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Adviser { get; set; }
        public string User { get; set; }
        public DateTime Date { get; set; }
        public string Comment { get; set; }
        public List<AdviserDetailView> AdviserDetailView { get; set; }
        public string Priority { get; set; }
        public Status Status { get; set; }
        public bool IsPayed { get; set; }
        public string StatusName { get; set; }
        public string StatusColor { get; set; }
        public bool IsPayeAgain { get; set; }
        /// <summary>
        /// Parses StatusColor with Color.FromHex on every read, so StatusColor must hold a hex
        /// color string.
        /// </summary>
        public Color StatusColorC { get { return Color.FromHex(StatusColor); } }
        public string PersianFullDate
        {
            get
            {
                // Joins the date text from DateTimes.GetDate to the 24-hour time with a spaced
                // dash: 14:05 on that day gives "<date>   -   14:05".
                return $"{DateTimes.GetDate(Date)}   -   {String.Format("{0:HH:mm}", Date)}";
            }
        }
    }

    public class AdviserDetailView
    {
        public int ID { get; set; }
        public string Comment { get; set; }
        public byte[] File { get; set; }
        public AdviceMessageFormat AdviceMessageFormat { get; set; }
    }
}
