/*
 * Checks that the connection calls return SUCCESS in three cases: a serial connection taken
 * through init and timeout to close, a network connection on an address from inet_addr, and
 * registers that are written and then read back.
 */
using System;
using Xunit;

namespace TeldeVik.Tests
{
    // Test classes run in parallel: each test opens its own ConnectID.
    public class ConnectionTests
    {
        [Fact]
        public void SerialConnectionOpensInitialisesTimesOutAndCloses()
        {
            // Serial opens pass 0 as the address argument, where the network test passes an
            // inet_addr result.
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtOpenConnection(1, Ctccomm32v2.SERIAL, 0));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtInitConnection(1, 9600, Ctccomm32v2.NO_PARITY, Ctccomm32v2.EIGHT_DATA_BITS, Ctccomm32v2.ONE_STOP_BITS));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtSetConnectionTimeout(1, 500));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtCloseConnection(1));
        }

        [Fact]
        public void NetworkConnectionOpensOnAddressFromInetAddr()
        {
            int address = Ctccomm32v2.inet_addr("127.0.0.1");
            Assert.Equal(new Byte[] { 127, 0, 0, 1 }, BitConverter.GetBytes(address));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtOpenConnection(2, Ctccomm32v2.CTCTCP, address));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtCloseConnection(2));
        }

        [Fact]
        public unsafe void RegistersWrittenAreReadBack()
        {
            int first, second;
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtOpenConnection(3, Ctccomm32v2.SERIAL, 0));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtPutRegister(3, 10, 1234));
            // A negative value checks that the sign survives the round trip.
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtPutRegister(3, 11, -5));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtGetRegister(3, 10, &first));
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtGetRegister(3, 11, &second));
            // Closing before the value asserts means a failed comparison cannot leave the
            // connection open.
            Assert.Equal(Ctccomm32v2.SUCCESS, Ctccomm32v2.CtCloseConnection(3));
            Assert.Equal(1234, first);
            Assert.Equal(-5, second);
        }
    }
}
