/*
 * Checks that Chattering raises StateChanged with a value only when Set repeats it after at least
 * ChatteringTime, and that a short flip to the other value changes neither State nor what has been
 * reported.
 */
using System.Collections.Generic;
using System.Threading;
using Peldenia.Measure;
using Xunit;

namespace Peldenia.Tests
{
    public class ChatteringTests
    {
        [Fact]
        public void ReportsOnlyAValueThatHeldForChatteringTime()
        {
            var ch = new Chattering { ChatteringTime = 100 };
            var seen = new List<bool>();
            ch.StateChanged += (s, e) => seen.Add(e.Value);

            ch.Set(true);
            ch.Set(true);
            Assert.Empty(seen);
            Thread.Sleep(150);
            ch.Set(true);
            Assert.Equal(new[] { true }, seen);
            Assert.True(ch.State);

            // A flip back before ChatteringTime has passed is never reported.
            ch.Set(false);
            Thread.Sleep(20);
            ch.Set(true);
            Thread.Sleep(150);
            // The value is back at true, which already matches State, so holding it past 100 again
            // raises nothing new.
            ch.Set(true);
            Assert.Equal(new[] { true }, seen);
            Assert.True(ch.State);
        }
    }
}
