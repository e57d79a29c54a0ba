/*
 * Holds a Price with an Off amount as whole ints. No final value is worked out here.
 */
namespace BranoZa.Models
{
    public class Money
    {
        public int Price { get; set; }
        public int Off { get; set; }
    }
}
