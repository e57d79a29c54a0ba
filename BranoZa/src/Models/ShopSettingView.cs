/*
 * Adds read-only display strings to ShopSetting: a minimum-purchase text built from MinBuy, and a
 * delivery-fee text built from the linked Shop's minimum and maximum fees.
 */
using BranoZa.Library;

namespace BranoZa.Models
{
    public class ShopSettingView:ShopSetting
    {
        public string MinOrderText
        {
            get
            {
                if (MinBuy==0)
                {
                    return "ندارد";
                }
                return $"{MinBuy.ToString("N0").ToPersianString()} تومان";
            }
        }
        /// <summary>
        /// Unequal fees show a range, equal nonzero fees (for example, both 7000) show a single
        /// amount, and both at 0 give a fixed label.
        /// </summary>
        public string DeliveryFeeText
        {
            get
            {
                if (Shop.DeliveryMinFee!=Shop.DeliveryMaxFee)
                {
                    return $"{$"از {Shop.DeliveryMinFee:N0} تا {Shop.DeliveryMaxFee:N0}".ToPersianString()} تومان";
                }
                if (Shop.DeliveryMaxFee!=0)
                {
                    return $"{$"{Shop.DeliveryMinFee:N0}".ToPersianString()} تومان";
                }
                return "رایگان";
            }
        }
    }
}
