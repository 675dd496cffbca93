/*
 * Checks that HighResolutionTimer at a 5 ms interval ticks repeatedly, reports growing elapsed
 * time and stops firing after Stop.
 */
using System;
using System.Threading;
using Timing;
using Xunit;

namespace ModbusDebug.Tests
{
    public class TimerTests
    {
        [Fact]
        public void TimerTicksRepeatedlyAndNotAfterStop()
        {
            var timer = new HighResolutionTimer(5);
            int ticks = 0;
            timer.Tick += (s, e) => Interlocked.Increment(ref ticks);
            timer.Start();

            WaitForTicks(() => ticks, 3);
            double first = timer.GetElapsedMilliseconds();
            WaitForTicks(() => ticks, 6);
            double second = timer.GetElapsedMilliseconds();
            timer.Stop();
            int atStop = Volatile.Read(ref ticks);
            // The pause gives any late tick time to arrive, so an unchanged count shows Stop took
            // effect.
            Thread.Sleep(100);

            Assert.True(atStop >= 6);
            Assert.True(first >= 3 * 5 && second > first);
            Assert.Equal(atStop, Volatile.Read(ref ticks));
        }

        private static void WaitForTicks(Func<int> ticks, int count)
        {
            // The 10-second deadline stops the loop from hanging if ticks never come, so the
            // assertions fail instead.
            DateTime deadline = DateTime.UtcNow.AddSeconds(10);
            while (ticks() < count && DateTime.UtcNow < deadline)
                Thread.Sleep(5);
        }
    }
}
