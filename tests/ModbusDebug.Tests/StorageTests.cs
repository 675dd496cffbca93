/*
 * xUnit tests of how each manager expands Add(start, quantity) into consecutive zero-valued
 * entries.
 */
using System.Linq;
using ModbusStorage.Models;
using Xunit;

namespace ModbusDebug.Tests
{
    public class StorageTests
    {
        [Fact]
        public void CoilManagerAddAppendsRangeFromStartMinusOne()
        {
            var manager = new CoilManager();
            manager.Add(10, 3);
            manager.Add(20, 1);

            // Coil addresses start one below the entered start while remarks keep the entered
            // numbers: Add(10, 3) gives addresses 9–11 labelled 10–12, and a later Add appends.
            Assert.Equal(new ushort[] { 9, 10, 11, 19 }, manager.Coils.Select(c => c.RAddress));
            Assert.Equal(new[] { "10", "11", "12", "20" }, manager.Coils.Select(c => c.Remarks));
            Assert.All(manager.Coils, c => Assert.False(c.RValue));
        }

        [Fact]
        public void HoldRegisterManagerAddCreatesRangeFromStart()
        {
            var manager = new HoldRegisterManager();
            manager.Add(100, 3);

            // Holding registers use the entered start directly, unlike coils.
            Assert.Equal(new ushort[] { 100, 101, 102 }, manager.HoldRegisters.Select(r => r.RAddress));
            Assert.Equal(new[] { "100", "101", "102" }, manager.HoldRegisters.Select(r => r.Remarks));
            Assert.All(manager.HoldRegisters, r => Assert.Equal(0, r.RValue));
        }
    }
}
