/*
 * Checks small library rules without starting the app. InverseBoolConverter flips a flag both
 * ways. StringToBoolenConverter gives true for a non-empty string and false for an empty string or
 * a value that is not a string. Notify reaches only subscribers of the payload's type.
 * CloneHelper.Clone returns an instance whose later changes do not touch the source.
 */
using System.Collections.Generic;
using BranoZa.Library;
using BranoZa.Library.Converters;
using BranoZa.ValueConverters;
using Xunit;

namespace BranoZa.Tests
{
    public class RuleTests
    {
        [Fact]
        public void ConvertersNegateFlagsAndTellTextFromNoText()
        {
            var inverse = new InverseBoolConverter();
            Assert.Equal(false, inverse.Convert(true, typeof(bool), null, null));
            Assert.Equal(true, inverse.ConvertBack(false, typeof(bool), null, null));

            var hasText = new StringToBoolenConverter();
            Assert.Equal(true, hasText.Convert("x", typeof(bool), null, null));
            Assert.Equal(false, hasText.Convert("", typeof(bool), null, null));
            // A number gives false, not an exception.
            Assert.Equal(false, hasText.Convert(12, typeof(bool), null, null));
        }

        [Fact]
        public void NotifyReachesSubscribersOfTheSameArgumentTypeOnly()
        {
            var subscriber = new object();
            var got = new List<string>();
            subscriber.Subscribe<string>(Events.SmsRecieved, got.Add);

            Utilities.Notify(Events.SmsRecieved, "12345");
            // The same event sent with an int payload does not reach the string subscriber, so
            // only "12345" is collected.
            Utilities.Notify(Events.SmsRecieved, 5);

            Assert.Equal(new[] { "12345" }, got);
        }

        [Fact]
        public void CloneCopiesStateIntoANewInstance()
        {
            var source = new List<string> { "a", "b" };
            var copy = CloneHelper.Clone(source);
            // Adding to the copy leaves the source at two items.
            copy.Add("c");
            Assert.Equal(new[] { "a", "b" }, source);
            Assert.Equal(new[] { "a", "b", "c" }, copy);
        }
    }
}
