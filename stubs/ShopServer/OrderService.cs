// Stand-in for the shop's order back end (orderservice.asmx). Its operations come with the order
// jobs; until then every call gets a SOAP fault.
using System.ServiceModel;

namespace BranoZa.ShopServer
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public partial class OrderService(ShopState state) : SoapService(state)
    {
    }
}
