using System.Collections.Generic;

namespace TELTANEX.VELROVEL.ACP32
{
    /// <summary>
    /// Layer 2 frame codec. On the wire a frame is trgt, src, cmd, ot | tt, index, followed by the
    /// first datasize bytes of data.
    /// </summary>
    public static class ACP
    {
        private const int HeaderSize = 5;

        /// <summary>
        /// Puts the encoded frame of l2 into buffer.
        /// </summary>
        public static void CreateBuffer(LAYER2 l2, ref List<byte> buffer)
        {
            buffer = new List<byte> { l2.trgt, l2.src, l2.cmd, (byte)(l2.ot | l2.tt), l2.index };
            buffer.AddRange(l2.data.GetRange(0, l2.datasize));
        }

        /// <summary>
        /// Returns a new frame decoded from raw, or null when raw is shorter than the header.
        /// frame_cntr and acp_data are not on the wire and stay 0.
        /// </summary>
        public static LAYER2 acp_decode(List<byte> raw)
        {
            if (raw == null || raw.Count < HeaderSize)
                return null;

            LAYER2 l2 = new LAYER2();
            l2.trgt = raw[0];
            l2.src = raw[1];
            l2.cmd = raw[2];
            l2.ot = (byte)(raw[3] & 0xF0);
            l2.tt = (byte)(raw[3] & 0x0F);
            l2.index = raw[4];
            l2.data = raw.GetRange(HeaderSize, raw.Count - HeaderSize);
            l2.datasize = l2.data.Count;
            return l2;
        }
    }
}
