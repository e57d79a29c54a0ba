/*
 * Loads the coupons a shop offers for the current basket once, when the object is built. It
 * appends them to OrderShopCouponViewCollection with the basket's chosen coupon marked as
 * selected. After the append it raises LoadCompleted with this load's count, the collection's
 * total and page 1, because the coupons come from one request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using BranoZa.Models.MyModels;

namespace BranoZa.ViewModels.OrderVm
{
    public class OrderShopCouponViewModel : INotifyPropertyChanged
    {
        #region Members

        private readonly int _shopId;

        private ObservableRangeCollection<OrderCoupon> _orderShopCouponViewCollection = new ObservableRangeCollection<OrderCoupon>();

        #endregion

        #region Constructors

        public OrderShopCouponViewModel(int shopId)
        {
            // This catch sees only exceptions thrown before GenerateSource reaches its first
            // await, since GenerateSource is async void.
            try
            {
                _shopId = shopId;
                GenerateSource();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        #endregion

        #region -- Public properties --

        public ObservableRangeCollection<OrderCoupon> OrderShopCouponViewCollection
        {
            get => _orderShopCouponViewCollection;
            set
            {
                _orderShopCouponViewCollection = value;
                OnPropertyChanged(nameof(OrderShopCouponViewCollection));
            }
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<VmLoadCompleted> LoadCompleted;

        #endregion

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public async void GenerateSource()
        {
            // The coupons are checked against the stored basket; with none yet, an empty basket of
            // this shop is sent.
            var basket = AppUtility.MyOrderBasket.GetOrdersBasket() ?? new OrderBasketView { ShopId = _shopId };

            var load = new MyLoading();

            load.Show();

            var result = await App.ServiceManager.GetOrderCouponWithBasketAsync(basket);

            load.Dismiss();

            // A null reply or a false Result leaves the list as it was and raises no
            // LoadCompleted.
            if (result == null || !result.Result) return;

            // Each coupon is then marked by whether its id is in the basket's OrderCoupon. When
            // OrderCoupon is null, the comparison with true fails, so no coupon is marked.
            var coupons = AppUtility.Deserialize<List<OrderCoupon>>(result.ErrorList);

            // The coupon chosen on the basket is shown selected.
            coupons.ForEach(c => c.IsSelected = basket.OrderCoupon?.Contains(c.id) == true);

            // Appending means a repeated GenerateSource call adds its coupons after those already
            // listed. For example, 3 coupons on a second call after 3 earlier ones give
            // LastLoadedRowCount 3 and TotalLoadedRowCount 6.
            OrderShopCouponViewCollection.AddRange(coupons);

            LoadCompleted?.Invoke(this, new VmLoadCompleted { LastLoadedRowCount = coupons.Count, TotalLoadedRowCount = OrderShopCouponViewCollection.Count, LastLoadedPage = 1 });
        }

        #endregion
    }
}
