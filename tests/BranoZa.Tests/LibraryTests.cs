/*
 * Tests the Library helpers that turn a value into encrypted JSON text and back, keep such values
 * in the device preferences, and run the product and order baskets over that store. The
 * constructor gives PHONE_PREFERENCES a new temp file path with a fresh GUID. xUnit builds a new
 * class instance for each test, so no test sees values stored by another. The basket tests rely on
 * that too: each starts from an empty basket.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BranoZa.Library;
using BranoZa.Models;
using Xunit;
using static BranoZa.Library.AppUtility;

namespace BranoZa.Tests
{
    /// <summary>
    /// The rules the jobs rest on in Library: the encrypted device store and the two baskets kept
    /// in it, digits and dates.
    /// </summary>
    public class LibraryTests
    {
        public LibraryTests() =>
            Environment.SetEnvironmentVariable("PHONE_PREFERENCES", Path.Combine(Path.GetTempPath(), $"branoza-library-{Guid.NewGuid()}.json"));

        [Fact]
        public void StoredValuesAreEncryptedJsonThatReadsBack()
        {
            var user = new User { FName = "سارا", Mobil = "09120000001" };
            var text = SerializeEncrypt(user);
            // The phone number must not appear in the encrypted text, yet decrypting restores the
            // Persian first name unchanged.
            Assert.DoesNotContain("09120000001", text);
            Assert.Equal("سارا", DecryptDeserialize<User>(text).FName);

            // A key that was never stored reads back as null, not as an empty object.
            Assert.Null(RestoreFromDevice<User>("MyUser"));
            StoreInDevice("MyUser", user);
            Assert.Equal("09120000001", RestoreFromDevice<User>("MyUser").Mobil);
            DeleteFromDevice("MyUser");
            Assert.Null(RestoreFromDevice<User>("MyUser"));
        }

        [Fact]
        public void ProductBasketLinesAreKeyedByShopProductAndItemSet()
        {
            // Lines are keyed by shop, product and item set, and the order of the items in the set
            // does not matter. Here {3,1} and {1,3} merge into one line of 2+3=5, and shop 2 makes
            // a second line. That gives 2 lines and 6 units.
            MyProductBasket.AddToProductBasket(1, 10, new List<int> { 3, 1 }, 2);
            MyProductBasket.AddToProductBasket(1, 10, new List<int> { 1, 3 }, 3);
            MyProductBasket.AddToProductBasket(2, 10, new List<int> { 1, 3 }, 1);
            Assert.Equal(5, MyProductBasket.GetProductBasketItemCount(1, 10, new List<int> { 1, 3 }));
            Assert.Equal(2, MyProductBasket.GetProductBasketCount());
            Assert.Equal(6, MyProductBasket.GetProductBasketCountAll());

            // Removing 2 of the merged line's 5 units leaves 3. Removing shop 2's only unit drops
            // that line, so 1 line is left.
            MyProductBasket.RemoveFromProductBasket(1, 10, new List<int> { 3, 1 }, 2);
            Assert.Equal(3, MyProductBasket.GetProductBasketItemCount(1, 10, new List<int> { 1, 3 }));
            MyProductBasket.RemoveFromProductBasket(2, 10, new List<int> { 1, 3 }, 1);
            Assert.Equal(1, MyProductBasket.GetProductBasketCount());

            MyProductBasket.ClearProductBasket();
            Assert.Equal(0, MyProductBasket.GetProductBasketCountAll());
        }

        [Fact]
        public void OrderBasketKeepsItsFirstShopAndClearsToNothing()
        {
            // The order basket keeps the shop of its first add (7), even though later adds name
            // shop 8. Its count sums units across lines: 1+2+1=4.
            MyOrderBasket.AddToOrderBasket(7, 100, new List<int>(), 1);
            MyOrderBasket.AddToOrderBasket(8, 100, new List<int>(), 2);
            MyOrderBasket.AddToOrderBasket(8, 101, new List<int> { 5 }, 1);
            Assert.Equal(7, MyOrderBasket.GetOrdersBasket().ShopId);
            Assert.Equal(4, MyOrderBasket.GetOrderBasketCount());

            // The removal names shop 7 while that line was added with shop 8, and the count still
            // drops from 4 to 3.
            MyOrderBasket.RemoveFromOrderBasket(7, 101, new List<int> { 5 }, 1);
            Assert.Equal(3, MyOrderBasket.GetOrderBasketCount());

            // Clearing leaves no basket at all, so GetOrdersBasket returns null and the count
            // reads 0.
            MyOrderBasket.ClearOrderBasket();
            Assert.Null(MyOrderBasket.GetOrdersBasket());
            Assert.Equal(0, MyOrderBasket.GetOrderBasketCount());
        }
    }
}
