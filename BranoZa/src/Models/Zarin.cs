/*
 * Declares enums for factor status, link targets, product status and result message levels.
 * ProductStatus and ResultMessageStatus set explicit values, 0 to 3 and 0 to 4, each with a zero
 * member as default. The other two number from 0 in declaration order.
 */
using System.ComponentModel;

namespace BranoZa.Models
{
    public enum FactorStatus
    {
        AwaitingPayment,
        InProcess,
        Delivered,
        Canceled,
        Referred
    }

    public enum LinkPart
    {
        Non,
        Product,
        ProductSearch,
        Orders,
        News,
        Shop,
        Url,
        AdvancedSearchProduct
    }

    public enum ProductStatus
    {
        [Description("_")]
        None = 0,

        [Description("جدید")]
        New = 1,

        [Description("ویژه")]
        Special = 2,

        [Description("شگفت انگیز")]
        Amazing = 3
    }

    public enum ResultMessageStatus
    {
        Default = 0,
        Success = 1,
        Info = 2,
        Alert = 3,
        Error = 4
    }
}
