using System.Collections.Generic;
using System.Threading.Tasks;
using BranoZa.Models;

namespace BranoZa.ViewModels.ProductVm
{
    /// <summary>
    /// Products like the one whose id is sent as Cat; loaded and shown as the random ones are.
    /// </summary>
    public class LikeProductViewModel : RandomProductViewModel
    {
        public LikeProductViewModel(ServicesCall servicesCall) : base(servicesCall)
        {
        }

        protected override Task<List<Product>> LoadProducts(ServicesCall servicesCall) => App.ServiceManager.GetLikeProductsAsync(servicesCall);
    }
}
