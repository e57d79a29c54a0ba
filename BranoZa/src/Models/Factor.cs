/*
 * Views for a row in an invoice list, its detail lines and a re-payment request. FactorJoinView
 * keeps raw values and works out its display text, colours and totals in read-only properties, so
 * each read reflects the current fields.
 */
using BranoZa.Library;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BranoZa.Models
{
    public class FactorJoinView
    {
       public int Id { get; set; }
       public FactorType FactorType { get; set; }
       public int Price { get; set; }
       public int TransferPrice { get; set; }

       public DateTime Date { get; set; }
       public DateTime? DeliveryTime { get; set; }
       public PaymentState PaymentState { get; set; }
       public string Status { get; set; }
       public string StatusColor { get; set; }
       public bool Cancel { get; set; }
       public FactorJoinState FactorState { get; set; }
       public string Description { get; set; }
       public string TrackingCode { get; set; }
       public int SendType { get; set; }
       public int PaymentType { get; set; }
       public int OffPrice { get; set; }
       public int SpDiscountPrice { get; set; }
       public string TrackingUrl { get; set; }
       public string DeliveryTimeText { get; set; }
       public bool CanConvetOnline { get; set; }
       public string ReceiverFullName { get; set; }
       public string ReceiverAddress { get; set; }
       public string ReceiverMobile { get; set; }
       public List<string> Images { get; set; }
       public float SumCtPoint { get; set; }

       public string PFullDate => this.Date.ToString("HH:mm") + "   -   " +DateTimes.GetDate(this.Date);
       /// <summary>
       /// Only the zero value of PaymentState gives the second label. Every nonzero state,
       /// whichever member it is, gives the first.
       /// </summary>
       public string PaymentStateTitle => PaymentState != 0
                 ? "پرداخت نشده"
                 : "پرداخت شده";
       /// <summary>
       /// Product invoices get the CM- prefix followed by the Id, so Id 42 gives CM-42. Every other
       /// FactorType falls to the CO- form.
       /// </summary>
       public string FactorIdName => FactorType switch
       {
           FactorType.Product => string.Format("فاکتور محصولات CM-{0}",Id),
           _ => string.Format("فاکتور سفارشات CO-{0}",Id),
       };

       /// <summary>
       /// Subtracts both discounts and adds the transfer cost. Price 50000, OffPrice 5000,
       /// SpDiscountPrice 2000 and TransferPrice 7000 give 50000.
       /// </summary>
       public int FinalPrice => Price - OffPrice - SpDiscountPrice + TransferPrice;

       /// <summary>
       /// Parses the StatusColor hex text through Xamarin.Forms on every read and converts the
       /// result to System.Drawing.Color.
       /// </summary>
       public Color StatusColorColor { get { return (Color)Xamarin.Forms.Color.FromHex(StatusColor); } }

       public Color FactorTypeColor { get { return (Color)(FactorType == FactorType.Product ? Xamarin.Forms.Color.Black : Xamarin.Forms.Color.Gray); } }

       public bool IsUnPayed => PaymentState == PaymentState.UnPayed;
    }

    public class FactorJoinDetailView
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public int Fie { get; set; }
        public int Price { get; set; }
        public int Count { get; set; }
        public string Seller { get; set; }
        public string Image { get; set; }
        public List<string> Item { get; set; }
        public List<int> ItemId { get; set; }
        public int ShopId { get; set; }
    }

    public class RePayVal
    {
        public int Id { get; set; }
        /// <summary>
        /// Pairs an invoice Id with a FactorType, the same enum FactorJoinView uses to choose its
        /// CM- or CO- name.
        /// </summary>
        public FactorType Part { get; set; }
    }
}
