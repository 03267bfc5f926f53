using Branobex.Events;
using Core.Net;
using Xunit;

namespace Program.Tests
{
    public class NetDataEventTests : PlayerTest
    {
        static byte[] Body(byte seed)
        {
            byte[] b = new byte[30000];
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = (byte)(seed + i * 7);
            }
            return b;
        }

        static byte[] Load(NetDataEvent e)
        {
            e.loadBody();
            return (byte[])((byte[])e.body_str).Clone();
        }

        /// <summary>Bodies queued in the ring buffer come out in queue order, also across its end.</summary>
        [Fact]
        public void RingBodiesLoadInQueueOrderAcrossTheWrap()
        {
            RingBuffer ring = new RingBuffer();
            byte[] x = Body(1), y = Body(2), z = Body(3);
            ring.writeBuffer(x, 0, x.Length);
            NetDataEvent ex = new NetDataEvent().Init(0x0201, 1, x.Length, ring);
            ring.writeBuffer(y, 0, y.Length);
            NetDataEvent ey = new NetDataEvent().Init(0x0201, 2, y.Length, ring);
            Assert.False(ring.canWrite(z.Length));
            Assert.Equal(x, Load(ex));
            Assert.True(ring.canWrite(z.Length));
            ring.writeBuffer(z, 0, z.Length);
            NetDataEvent ez = new NetDataEvent().Init(0x0201, 3, z.Length, ring);
            Assert.Equal(y, Load(ey));
            Assert.Equal(z, Load(ez));
            Assert.Equal("0201", ez.type);
        }
    }
}
