/*
 * Static helpers and shared state for a Xamarin.Forms app. It holds the signed-in user, settings,
 * messages and one encryptor, and keeps a product basket and an order basket in Preferences as
 * encrypted JSON. It also wraps device features (connectivity, camera, dialer, browser, share,
 * version), navigation and enum description lookups. Every basket change reloads the whole basket
 * through RestoreFromDevice (Preferences, then Decrypt, then JSON), changes it in memory and
 * writes all of it back through StoreInDevice (JSON, then Encrypt, then Preferences). The login
 * helpers depend on MyUser having been set and decrypt its stored password with the same
 * Encryptor.
 */
using Acr.UserDialogs;
using BranoZa.Models;
using BranoZa.Models.Common;
using BranoZa.Views;
using Newtonsoft.Json;
using Plugin.Connectivity;
using Syncfusion.XForms.BadgeView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BranoZa.Library
{
	public static class AppUtility
    {
        /// <summary>
        /// Width in device-independent units, found by dividing pixel width by density; for example
        /// 1080 px at density 3 gives 360.
        /// </summary>
        public static double Width => DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
        public static double WidthPixel => DeviceDisplay.MainDisplayInfo.Width;
        /// <summary>
        /// Unlike Width, Height is not computed from the display; it holds whatever value other
        /// code assigns, and 0 until then.
        /// </summary>
        public static int Height { get; set; }
        public static double Density => DeviceDisplay.MainDisplayInfo.Density;

        /// <summary>
        /// OpenChatUrl reads ChatUrl from this instance, so it must be filled before that call has
        /// any effect.
        /// </summary>
        public static Setting AppSetting = new Setting();
        public static List<Message> Messages;

        /// <summary>
        /// A null value means nobody is logged in; IsUserLogin, GetLoginValues and GetAuthorizeCall
        /// all depend on it.
        /// </summary>
        public static User MyUser;

        /// <summary>
        /// Stored baskets, SerializeEncrypt output and user passwords are all read back through
        /// this one shared instance.
        /// </summary>
        public static MyEncryptor Encryptor = new MyEncryptor();

        public static string Encrypt(string val)
        {
            return Encryptor.Encrypt(val);
        }
        public static string Decrypt(string enVal)
        {
            return Encryptor.Decrypt(enVal);
        }

        /// <summary>
        /// Anything below 1, including 0 and negatives, gives an empty string; otherwise "F0"
        /// rounds to a whole number, so 12.6 becomes "13" and 0.9 becomes "".
        /// </summary>
        public static string DiscountPercentToStr(float percent)
        {
            if (percent < 1) return string.Empty;

            return percent.ToString("F0");
        }

        /// <summary>
        /// The copy is a JSON round trip, so only what Json.NET serializes by default survives, and
        /// the result shares no references with the input.
        /// </summary>
        public static T DeepCopy<T>(T inModel)
        {
            return Deserialize<T>(Serialize(inModel));
        }

        /// <summary>
        /// Disables the view for 3 seconds to block repeated taps; returning false from the timer
        /// callback makes it run only once. Senders that are not a View are ignored.
        /// </summary>
        public static void LockButton(object sender)
        {
            if (!(sender is View btn)) return;

            btn.IsEnabled = false;
            Device.StartTimer(TimeSpan.FromSeconds(3), () =>
            {
                btn.IsEnabled = true;
                return false;
            });
        }

        public class NavigationManager
        {
            /// <summary>
            /// Acts only when the modal stack is non-empty; the pop is started without awaiting it.
            /// </summary>
            public static void PopLastModalPage()
            {
                var pages = Application.Current.MainPage.Navigation.ModalStack.ToList();
                var lastPage = pages.LastOrDefault();
                if (lastPage != null)
                {
                    Application.Current.MainPage.Navigation.PopModalAsync();
                }
            }
        }
        public class AppColors
        {
            public static Color SpRed => Color.FromHex("#d52127");
        }

        /// <summary>
        /// The basket lives under the key "MyProductBasket" and is not cached, so each call reads
        /// the current stored copy. An entry is identified by its Id, its ShopId and its
        /// JoinedItem.
        /// </summary>
        public class MyProductBasket
        {
            public static ProductBasket GetProductBasket()
            {
                return RestoreFromDevice<ProductBasket>("MyProductBasket");
            }

            public static void SetProductBasket(ProductBasket basket)
            {
                StoreInDevice("MyProductBasket", basket);
            }

            /// <summary>
            /// Sums the quantities of all entries, while GetProductBasketCount counts entries;
            /// entries with counts 2 and 3 give 5 here and 2 there. Both return 0 when nothing is
            /// stored.
            /// </summary>
            public static int GetProductBasketCountAll()
            {
                return GetProductBasket()?.ProductBasketDetailesView?.Sum(x => x.Count) ?? 0;
            }

            public static int GetProductBasketCount()
            {
                return GetProductBasket()?.ProductBasketDetailesView?.Count ?? 0;
            }

            public static int GetProductBasketItemCount(int shopId, int mId, List<int> productItems)
            {
                var basket = GetProductBasket();
                // Sorting before joining makes the key independent of order, so [5,2] and [2,5]
                // both become "2,5". productItems must not be null, because OrderBy throws on
                // null.
                var joinedItem = string.Join(",", productItems.OrderBy(x => x).ToList());
                var basketItem = basket?.ProductBasketDetailesView?.FirstOrDefault(
                    x => x.Id == mId && x.ShopId == shopId && x.JoinedItem == joinedItem);
                if (basketItem != null)
                {
                    return basketItem.Count;
                }

                return 0;
            }
            public static void ClearProductBasket()
            {
                DeleteFromDevice("MyProductBasket");
            }

            /// <summary>
            /// If an entry with the same shop, id and sorted item key exists, its Count grows by
            /// addCount; otherwise a new entry is added. For example, adding 2 and then 3 of the
            /// same item leaves one entry with Count 5.
            /// </summary>
            public static void AddToProductBasket(int shopId, int mId, List<int> productItems, int addCount)
            {
                // Built before the lookup but stored only when no matching entry is found.
                var orderBasket = new ProductBasketDetailesView
                {
                    Id = mId,
                    ShopId = shopId,
                    Count = addCount,
                    ItemId = productItems
                };

                var joinedItem = string.Join(",", productItems.OrderBy(x => x).ToList());

                // A missing basket is replaced by an empty one, so the first add creates the
                // stored basket.
                var basket = GetProductBasket() ?? new ProductBasket
                {
                    ProductBasketDetailesView = new List<ProductBasketDetailesView>()
                };

                var tempItem = basket.ProductBasketDetailesView.Find(basket1 =>
                    basket1.Id == mId && basket1.JoinedItem == joinedItem && basket1.ShopId == shopId);
                if (tempItem != null)
                {
                    tempItem.Count += addCount;
                }
                else
                {
                    basket.ProductBasketDetailesView.Add(orderBasket);
                }

                SetProductBasket(basket);
            }

            /// <summary>
            /// If nothing matches, it returns without saving. An entry with Count below 2 is
            /// removed whatever removeCount is; otherwise Count drops by removeCount, so 3 minus 1
            /// leaves 2 and an entry with Count 1 disappears.
            /// </summary>
            public static void RemoveFromProductBasket(int shopId, int mId, List<int> orderAdditions, int removeCount)
            {
                var joinedItem = string.Join(",", orderAdditions.OrderBy(x => x).ToList());

                // When nothing is stored, the empty basket is never saved, because the search
                // below finds nothing and the method returns.
                var basket = GetProductBasket() ?? new ProductBasket
                {
                    ProductBasketDetailesView = new List<ProductBasketDetailesView>()
                };

                var tempItem = basket.ProductBasketDetailesView.Find(basket1 =>
                    basket1.Id == mId && basket1.JoinedItem == joinedItem && basket1.ShopId == shopId);

                if (tempItem == null)
                {
                    return;
                }

                if (tempItem.Count < 2)
                {
                    basket.ProductBasketDetailesView.Remove(tempItem);
                }
                else
                {
                    tempItem.Count -= removeCount;
                }

                SetProductBasket(basket);
            }
            /// <summary>
            /// The badge shows the number of entries, not the summed quantity, and is blank at
            /// zero. Any exception, such as a null badge or a failed restore, is swallowed, so a
            /// refresh never throws.
            /// </summary>
            public static void ReloadProductBasketBadge(SfBadgeView badge)
            {
                try
                {
                    var count = GetProductBasketCount();
                    badge.BadgeText = count > 0 ? count.ToString() : "";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The order basket lives under the key "MyOrderBasket" and has one ShopId for the whole
        /// basket. Entries are matched by OrderId and JoinedItem only, not by shop.
        /// </summary>
        public class MyOrderBasket
        {
            public static OrderBasketView GetOrdersBasket()
            {
                return RestoreFromDevice<OrderBasketView>("MyOrderBasket");
            }

            public static void SetOrdersBasket(OrderBasketView basket)
            {
                StoreInDevice("MyOrderBasket", basket);
            }

            public static int GetOrderBasketCount()
            {
                // Sums OrderCount over all entries; it is 0 when nothing is stored or Detailes is
                // null.
                return GetOrdersBasket()?.Detailes?.Sum(x => x.OrderCount) ?? 0;
            }

            /// <summary>
            /// اضافه کردن به سبد خرید
            /// </summary>
            public static void AddToOrderBasket(int shopId, int mOrderId, List<int> orderAdditions, int addCount)
            {
                // shopId is used only when a new basket is created; an existing basket keeps its
                // ShopId even when a different shop is passed.
                var orderBasket = new OrderBasketViewDetailes
                {
                    OrderCount = addCount,
                    OrderId = mOrderId,
                    OrderAdditions = orderAdditions,

                };
                // Sorted and comma-joined so that the same additions in any order match one entry,
                // for example "3,7" for [7,3].
                var joinedItem = string.Join(",", orderAdditions.OrderBy(x => x).ToList());

                var basket = GetOrdersBasket() ?? new OrderBasketView
                {
                    ShopId = shopId,
                    Detailes = new List<OrderBasketViewDetailes>()
                };

                var tempOrder = basket.Detailes.Find(basket1 =>
                    basket1.OrderId == mOrderId && basket1.JoinedItem == joinedItem);
                if (tempOrder != null)
                {
                    tempOrder.OrderCount += addCount;
                }
                else
                {
                    basket.Detailes.Add(orderBasket);
                }

                SetOrdersBasket(basket);
            }
            /// <summary>
            /// کاهش یا برداشتن از سبد خرید
            /// </summary>
            public static void RemoveFromOrderBasket(int shopId, int mOrderId, List<int> orderAdditions, int removeCount)
            {
                var joinedItem = string.Join(",", orderAdditions.OrderBy(x => x).ToList());

                // When nothing is stored, this empty basket is never saved, since no entry can
                // match and the method returns early.
                var basket = GetOrdersBasket() ?? new OrderBasketView
                {
                    ShopId = shopId,
                    Detailes = new List<OrderBasketViewDetailes>()
                };

                var tempOrder = basket.Detailes.Find(basket1 =>
                    basket1.OrderId == mOrderId && basket1.JoinedItem == joinedItem);

                if (tempOrder == null)
                {
                    return;
                }

                // Same rule as the product basket: an entry below 2 is removed outright, and
                // otherwise OrderCount is reduced by removeCount.
                if (tempOrder.OrderCount < 2)
                {
                    basket.Detailes.Remove(tempOrder);
                }
                else
                {
                    tempOrder.OrderCount -= removeCount;
                }

                SetOrdersBasket(basket);
            }
            /// <summary>
            /// تعیین زمان تحویل مشتری بر روی سبد خرید
            /// </summary>
            public static void SetOrderDeliveryTime(TimesList deliveryTime)
            {
                // Requires a stored basket; without one the user sees a toast and nothing is
                // saved.
                var basket = GetOrdersBasket();
                if (basket == null)
                {
                    AppUtility.GetDialog().Toast("سبد خرید شما خالی است!");
                    return;
                }
                basket.DeliveryTime = deliveryTime;
                SetOrdersBasket(basket);
            }

            public static void SetOrderCoupon(OrderCoupon orderCoupon)
            {
                var basket = GetOrdersBasket();
                if (basket == null)
                {
                    AppUtility.GetDialog().Toast("سبد خرید شما خالی است!");
                    return;
                }
                // The coupon is stored as a one-element list holding its id; passing null clears
                // it.
                basket.OrderCoupon = orderCoupon != null ? new List<int> { orderCoupon.id } : null;
                SetOrdersBasket(basket);
            }

            public static void ClearOrderBasket()
            {
                // Stores a serialized null instead of removing the key, unlike ClearProductBasket.
                // JSON "null" deserializes to null once decrypted, so GetOrdersBasket then reports
                // no basket.
                SetOrdersBasket(null);
            }
        }

        public class Tools
        {
            #region Connection

            /// <summary>
            /// True only if the OS reports internet access and a remote host then answers; with no
            /// network access the slower reachability check is skipped.
            /// </summary>
            public static async System.Threading.Tasks.Task<bool> IsInternet()
            {
                var result = IsNetworkAccess();
                if (result)
                {
                    result = await IsBelnerixHasPing();
                }
                return result;
            }

            public static bool IsNetworkAccess()
            {
                var current = Connectivity.NetworkAccess;
                // Only NetworkAccess.Internet counts; ConstrainedInternet, Local and None all
                // return false.
                return current == NetworkAccess.Internet;
            }

            public static async System.Threading.Tasks.Task<bool> IsBelnerixHasPing()
            {
                // Checks port 80 on a fixed host with a 5000 ms timeout, so a call can wait up to
                // about five seconds.
                bool isReachable = await CrossConnectivity.Current.IsRemoteReachable("belnerix.example", 80, 5000);
                return isReachable;
            }

            #endregion

            #region Pick Photo

            /// <summary>
            /// No exception is caught here, so a permission or capture failure reaches the caller.
            /// </summary>
            public static async System.Threading.Tasks.Task<FileResult> CapturePhoto()
            {
                return await MediaPicker.CapturePhotoAsync();
            }

            public static async System.Threading.Tasks.Task<FileResult> PickPhotoAsync()
            {
                return await MediaPicker.PickPhotoAsync();
            }

            #endregion
            #region Place Phone Call

            /// <summary>
            /// The catches run from specific to general, so a null or empty number and an
            /// unsupported device each get their own toast, and any other failure gets a generic
            /// one. None of them rethrows.
            /// </summary>
            public static void PlacePhoneCall(string number)
            {
                var userDialogs = AppUtility.GetDialog();
                try
                {
                    PhoneDialer.Open(number);
                }
                catch (ArgumentNullException anEx)
                {
                    userDialogs.Toast("شماره پشتیبانی وجود ندارد");
                }
                catch (FeatureNotSupportedException ex)
                {
                    userDialogs.Toast("امکان شماره گیری پشتیبانی نمی شود");
                    // Feature not supported on device
                }
                catch (System.Exception ex)
                {
                    userDialogs.Toast("شماره تماس صحیح نیست");
                    // Other error has occurred.
                }
            }
            #endregion
            #region Open Browser
            public static async System.Threading.Tasks.Task OpenBrowser(Uri uri)
            {
                await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
            }
            public static async System.Threading.Tasks.Task OpenBrowser(string url)
            {
                // new Uri throws for a null, relative or malformed string before any browser
                // opens.
                await Browser.OpenAsync(new Uri(url), BrowserLaunchMode.SystemPreferred);
            }
            public static async System.Threading.Tasks.Task OpenBrowser(Uri uri, BrowserLaunchMode browserLaunchMode)
            {
                await Browser.OpenAsync(uri, browserLaunchMode);
            }
            public static async System.Threading.Tasks.Task OpenBrowser(Uri uri, BrowserLaunchOptions browserLaunchOptions)
            {
                await Browser.OpenAsync(uri, browserLaunchOptions);
            }

            #endregion
            #region Share 

            public static string GetAppVersion()
            {
                return VersionTracking.CurrentVersion;
            }
            /// <summary>
            /// CurrentBuild is text; "12" gives 12, a null string gives 0, and text that is not an
            /// integer, such as "1.2", makes Convert throw, which returns the fixed fallback
            /// instead.
            /// </summary>
            public static int GetAppBuild()
            {
                try
                {
                    return Convert.ToInt32(VersionTracking.CurrentBuild);
                }
                catch
                {
                    return 56;
                }
            }



            public static async System.Threading.Tasks.Task ShareText(string text, string title)
            {
                await Share.RequestAsync(new ShareTextRequest
                {
                    Text = text,
                    Title = title
                });
            }
            public static async System.Threading.Tasks.Task ShareUri(string uri, string title)
            {
                await Share.RequestAsync(new ShareTextRequest
                {
                    Uri = uri,
                    Title = title
                });
            }
            #endregion
        }
        public static async void CheckNetAndPopPage(Page page)
        {
            // Returns at once when online; otherwise the caller's page is popped and the no-internet
            // page is shown, a modal caller being popped first so the new page stays on top.
            if (await AppUtility.Tools.IsInternet()) return;
            // Modal state is read before any navigation, because after a pop the page may no
            // longer be on the stack.
            var isModal = AppUtility.IsModal(page);
            if (isModal)
            {
                await Application.Current.MainPage.Navigation.PopModalAsync();
            }
            await Application.Current.MainPage.Navigation.PushModalAsync(new NoInternetPage());
            // For a non-modal page, PopPage checks again, does not find the page on the modal
            // stack, and pops the regular navigation stack beneath the new modal page.
            if (!isModal)
            {
                AppUtility.PopPage(page);
            }
        }


        public static void Toast(string title, TimeSpan? time = null)
        {
            AppUtility.GetDialog().Toast(title, time);
        }

        /// <summary>
        /// The sender must be a View or the cast throws. A blank AutomationId gives default(T).
        /// Otherwise Convert.ChangeType converts the text, so "42" becomes the int 42, and text
        /// that cannot be converted throws. A Guid cannot come from this conversion, which is why
        /// GetGuidAutomationId parses it instead.
        /// </summary>
        public static T GetAutomationId<T>(this object sender)
        {
            var element = (View)sender;
            if (string.IsNullOrWhiteSpace(element.AutomationId))
            {
                return default;
            }

            return (T)Convert.ChangeType(element.AutomationId, typeof(T));
        }

        /// <summary>
        /// Blank and unparsable ids both return Guid.Empty, so callers cannot tell them apart from
        /// an id that really is an empty Guid.
        /// </summary>
        public static Guid GetGuidAutomationId<T>(object sender) where T : View
        {
            var element = (T)sender;
            if (string.IsNullOrWhiteSpace(element.AutomationId))
            {
                return Guid.Empty;
            }

            if (!Guid.TryParse(element.AutomationId, out Guid guid))
            {
                return Guid.Empty;
            }

            return guid;
        }

        /// <summary>
        /// Only null or "" counts as empty; whitespace or markup with no text, such as
        /// "&lt;p&gt;&lt;/p&gt;", counts as content.
        /// </summary>
        public static bool HtmlIsEmpty(string htmlContent)
        {
            return string.IsNullOrEmpty(htmlContent);
        }

        /// <summary>
        /// The counterpart of DecryptDeserialize; StoreInDevice and RestoreFromDevice depend on the
        /// two pairing up through the same Encryptor.
        /// </summary>
        public static string SerializeEncrypt(object input)
        {
            var output = JsonConvert.SerializeObject(input);
            return AppUtility.Encryptor.Encrypt(output);
        }
        public static T DecryptDeserialize<T>(string input)
        {
            return JsonConvert.DeserializeObject<T>(Encryptor.Decrypt(input));
        }
        public static string Serialize(object input)
        {
            return JsonConvert.SerializeObject(input);
        }
        public static T Deserialize<T>(string input)
        {
            return JsonConvert.DeserializeObject<T>(input);
        }


        /// <summary>
        /// Compares page references, so only this exact instance counts as modal.
        /// </summary>
        public static bool IsModal(Page page)
        {
            return Application.Current.MainPage.Navigation.ModalStack.Any(p => page == p);
        }

        /// <summary>
        /// Pops whatever is on top of the chosen stack, which is not necessarily page itself, and
        /// does not await the pop.
        /// </summary>
        public static void PopPage(this Page page)
        {
            if (AppUtility.IsModal(page))
            {
                Application.Current.MainPage.Navigation.PopModalAsync();
            }
            else
            {
                Application.Current.MainPage.Navigation.PopAsync();
            }
        }

        /// <summary>
        /// Does nothing when ChatUrl is null or blank; as an async void method, callers cannot
        /// await it.
        /// </summary>
        public static async void OpenChatUrl()
        {
            if (!string.IsNullOrWhiteSpace(AppSetting.ChatUrl))
            {
                await AppUtility.Tools.OpenBrowser(new Uri(AppSetting.ChatUrl));
            }
        }

        /// <summary>
        /// Returns null when logged out; the mobile number is used as the user name, and the
        /// password is decrypted from MyUser.
        /// </summary>
        public static LoginValues GetLoginValues()
        {
            if (!IsUserLogin()) return null;
            var userName = MyUser.Mobil;
            var password = AppUtility.Encryptor.Decrypt(MyUser.Password!);

            return new LoginValues { UserName = userName, Password = password };
        }

        public static LoginValues GetLoginValuesFromAppUser(AppUser appUser)
        {
            if (appUser == null) return null;
            var userName = appUser.Mobil;
            var password = AppUtility.Encryptor.Decrypt(appUser.Password!);

            return new LoginValues { UserName = userName, Password = password };
        }

        /// <summary>
        /// Same credentials as GetLoginValues, in the User/Pass shape.
        /// </summary>
        public static AuthorizeCall GetAuthorizeCall()
        {
            if (!IsUserLogin()) return null;
            var userName = MyUser.Mobil;
            var password = AppUtility.Encryptor.Decrypt(MyUser.Password!);

            return new AuthorizeCall { User = userName, Pass = password };
        }

        public static IUserDialogs GetDialog()
        {
            return UserDialogs.Instance;
        }

        public static bool IsUserLogin()
        {
            return MyUser != null;
        }
        /// <summary>
        /// Password is copied as stored, in the form that GetLoginValuesFromAppUser later decrypts.
        /// </summary>
        public static AppUser GetAppUser(User user)
        {
            return new AppUser
            {
                FName = user.FName,
                LName = user.LName,
                Mobil = user.Mobil,
                Password = user.Password
            };
        }

        public static void StoreInDevice<T>(string key, T value)
        {
            var json = AppUtility.SerializeEncrypt(value);
            Preferences.Set(key, json);
        }
        public static void DeleteFromDevice(string key)
        {
            Preferences.Remove(key);
        }
        /// <summary>
        /// A missing key gives default(T), which is null for classes. The "" fallback is never
        /// used, because the key is checked first.
        /// </summary>
        public static T RestoreFromDevice<T>(string key)
        {
            if (Preferences.ContainsKey(key))
            {
                return AppUtility.DecryptDeserialize<T>(Preferences.Get(key, ""));
            }
            else
            {
                return default;
            }
        }

        #region ENUM

        /// <summary>
        /// Returns null for a non-enum T. Otherwise it returns the Description text or the member
        /// name. A value with no named member, such as an undefined 7, has no field, so its
        /// ToString text "7" is returned.
        /// </summary>
        public static string GetEnumDescription<T>(this T enumValue) where T : IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                return null;
            }

            var description = enumValue.ToString();
            var fieldInfo = enumValue.GetType().GetField(enumValue.ToString());

            if (fieldInfo != null)
            {
                var attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (attrs.Length > 0)
                {
                    description = ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return description;
        }
        /// <summary>
        /// Values outside the int range, possible with long-based enums, make Convert throw
        /// OverflowException.
        /// </summary>
        public static int GetEnumValue<TValue>(TValue value) where TValue : Enum
        {
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// An id with no defined member comes back as its number in text form, for example "99".
        /// </summary>
        public static string GetEnumDescriptionById<T>(int enumId) where T : Enum
        {
            if (!typeof(T).IsEnum)
            {
                return null;
            }

            object enumValue = Enum.ToObject(typeof(T), enumId);
            var description = enumValue.ToString();
            var fieldInfo = enumValue.GetType().GetField(enumValue.ToString());

            if (fieldInfo != null)
            {
                var attrs = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (attrs.Length > 0)
                {
                    description = ((DescriptionAttribute)attrs[0]).Description;
                }
            }

            return description;
        }

        /// <summary>
        /// Items follow Enum.GetValues order, which is by underlying value; members without a
        /// Description contribute their names.
        /// </summary>
        public static List<string> GetEnumDescriptionList<T>()
        {
            Type enumType = typeof(T);

            // Can't use type constraints on value types, so have to do check like this
            if (enumType.BaseType != typeof(System.Enum))
                throw new ArgumentException("T is not System.Enum");

            List<string> enumValList = new List<string>();

            foreach (var val in Enum.GetValues(typeof(T)))
            {
                var attribute = (DescriptionAttribute[])
                    val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                enumValList.Add(attribute.Length > 0
                    ? attribute[0].Description
                    : val.ToString());
            }

            return enumValList;
        }

        public static List<KeyValuePair<int,string>> GetEnumValuesAndDescriptionsList<T>()
        {
            Type enumType = typeof(T);
            // Can't use type constraints on value types, so have to do check like this
            if (enumType.BaseType != typeof(System.Enum))
                throw new ArgumentException("T is not System.Enum");

            // The (int) unboxing works only for enums whose underlying type is int; other
            // underlying types throw InvalidCastException.
            var enumList = Enum.GetValues(typeof(T))
                .Cast<object>()
                .Select(e => new { e, fi = e.GetType().GetField(e.ToString()) })
                .Select(a => new { a, attributes = (DescriptionAttribute[])a.fi.GetCustomAttributes(typeof(DescriptionAttribute), false) })
                .Select(a => new KeyValuePair<int, string>((int)a.a.e,
                    a.attributes.Length > 0 ? a.attributes[0].Description : a.a.e.ToString())).ToList();

            return enumList;
        }

        public static List<T> ConvertEnumToList<T>()
        {
            // T must be an enum, or Enum.GetValues throws ArgumentException.
            return Enum.GetValues(typeof(T)).Cast<T>().ToList();
        }
        #endregion

        /// <summary>
        /// One entry per ApplicationPart member, with its numeric value as Id and its description,
        /// or its name, as Title.
        /// </summary>
        public static List<SearchAppPart> GetApplicationPart()
        {
            var list = Enum.GetValues(typeof(ApplicationPart)).Cast<int>().Select(enumId => new SearchAppPart
            {
                ApplicationPart = (ApplicationPart)enumId,
                Id = enumId,
                Title = GetEnumDescriptionById<ApplicationPart>(enumId)
            });
            return list.ToList();
        }
    }
}
