using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmHelpers;
using BranoZa.Library;
using BranoZa.Models;
using Newtonsoft.Json;

namespace BranoZa.ViewModels.OnlinePayment
{
    /// <summary>
    /// The signed-in user's successful (isOk) or failed online payments, page by page.
    /// </summary>
    public class MyOnlinePaymentViewModel : PagedListViewModel<PayGrid>
    {
        private readonly bool _isOk;

        public MyOnlinePaymentViewModel(bool isOk) : base(true)
        {
            _isOk = isOk;
            LoadFirstPage();
        }

        public ObservableRangeCollection<PayGrid> MyOnlinePaymentCollection => Rows;

        /// <summary>
        /// A refused call gives an empty page, so the tab shows that it has none.
        /// </summary>
        protected override async Task<List<PayGrid>> GetPage(int page, int count)
        {
            var call = new ServicesCall { Page = page, Count = count };

            var result = _isOk
                ? await App.ServiceManager.GetPaymentListOkAsync(AppUtility.GetAuthorizeCall(), call)
                : await App.ServiceManager.GetPaymentListNotOkAsync(AppUtility.GetAuthorizeCall(), call);

            return result?.Status == true ? JsonConvert.DeserializeObject<List<PayGrid>>(result.ReturnData.ToString()) : new List<PayGrid>();
        }
    }
}
