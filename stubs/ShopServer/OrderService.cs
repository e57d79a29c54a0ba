// Stand-in for the shop's order back end (orderservice.asmx): its operations, the food orders,
// their search and their reviews, are in the OrderService.*.cs files.
using System.ServiceModel;

namespace BranoZa.ShopServer
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public partial class OrderService(ShopState state) : SoapService(state)
    {
    }
}
