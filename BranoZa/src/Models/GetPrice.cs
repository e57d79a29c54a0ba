/*
 * Price request shape that pairs an Id and a Count with a List of int ids.
 */
using System.Collections.Generic;

namespace BranoZa.Models
{
    public class GetPrice
    {
        public int Id { get; set; }
        public int Count { get; set; }
        public List<int> List { get; set; }
    }
}
