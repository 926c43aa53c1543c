/*
 * The tests check a LAYER2 frame's encoding and decoding through RawData, copying with CloneMe,
 * operation type name lookups, three text forms and the version string. Most start from Frame(),
 * whose fixed header carries three data bytes but a datasize of two, so the tests can tell output
 * limited by datasize from output of the whole data list.
 */
using System.Collections.Generic;
using TELTANEX.VELROVEL.ACP32;
using Xunit;

public class Layer2Tests
{
    private static LAYER2 Frame()
    {
        LAYER2 l2 = new LAYER2 { trgt = 0x01, src = 0x02, cmd = 0x10, ot = 0x80, tt = 0x02, index = 0x03 };
        l2.data = new List<byte> { 0x05, 0xAA, 0xBB };
        // Only the first two data bytes are encoded, so 0xBB never reaches RawData and the frame
        // encodes to 01 02 10 82 03 05 AA.
        l2.datasize = 2;
        return l2;
    }

    [Fact]
    public void RawData_EncodesHeaderWithOtAndTtInOneByteAndDatasizePayloadBytes()
    {
        // The fourth byte is ot 0x80 OR tt 0x02, giving 0x82.
        Assert.Equal(new List<byte> { 0x01, 0x02, 0x10, 0x82, 0x03, 0x05, 0xAA }, Frame().RawData);
    }

    [Fact]
    public void RawData_DecodesEveryFieldAndReencodesTheSameBytes()
    {
        List<byte> bytes = new List<byte> { 0x01, 0x02, 0x10, 0x82, 0x03, 0x05, 0xAA };
        LAYER2 l2 = new LAYER2();
        l2.RawData = bytes;

        // Decoding splits 0x82 into its high nibble, ot 0x80, and its low nibble, tt 0x02.
        Assert.Equal(new byte[] { 0x01, 0x02, 0x10, 0x80, 0x02, 0x03 }, new[] { l2.trgt, l2.src, l2.cmd, l2.ot, l2.tt, l2.index });
        Assert.Equal(2, l2.datasize);
        Assert.Equal(new List<byte> { 0x05, 0xAA }, l2.data);
        Assert.Equal(bytes, l2.RawData);
    }

    [Fact]
    public void RawData_ShorterThanHeaderOrNull_LeavesFrameAsItWas()
    {
        LAYER2 l2 = Frame();
        // Four bytes is one short of the five-byte header, so neither this nor null may change the
        // frame.
        l2.RawData = new List<byte> { 0x09, 0x09, 0x09, 0x09 };
        l2.RawData = null;
        Assert.Equal(Frame().RawData, l2.RawData);
    }

    [Fact]
    public void CloneMe_CopiesFieldsIntoItsOwnPayloadList()
    {
        LAYER2 original = Frame();
        original.frame_cntr = 7;
        original.acp_data = 9;
        LAYER2 copy = new LAYER2();
        original.CloneMe(copy);

        Assert.Equal(original.RawData, copy.RawData);
        Assert.Equal(new[] { 7, 9, 2 }, new[] { copy.frame_cntr, copy.acp_data, copy.datasize });
        // Writing to the copy's data must leave the original's first byte at 0x05, which proves
        // the two frames do not share one list.
        copy.data[0] = 0xFF;
        Assert.Equal(0x05, original.data[0]);
    }

    [Fact]
    public void OperationTypeTranslation()
    {
        Assert.Equal(15, LAYER2.GetOTVal("OT_Error"));
        Assert.Equal(-1, LAYER2.GetOTVal("ERROR"));
        Assert.Equal(-1, LAYER2.GetOTVal(null));
        Assert.Equal("FRAMEDONE", LAYER2.GetOTString(9));
        // 16 is outside the known operation types, so the lookup gives an empty string.
        Assert.Equal("", LAYER2.GetOTString(16));
    }

    [Fact]
    public void ToString_ShowsHeaderAndAtMostTenPayloadBytes()
    {
        LAYER2 l2 = Frame();
        l2.data = new List<byte> { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        l2.datasize = 12;
        Assert.Equal(" Header:\n0x01.0x02.0x10.0x82.0x03\n\nPayload:\n0x00.0x01.0x02.0x03.0x04.0x05.0x06.0x07.0x08.0x09...", l2.ToString());
    }

    [Fact]
    public void ToLogString_MultiFrameShowsFrameCounterAndFramesLeft()
    {
        string log = Frame().ToLogString();
        Assert.StartsWith("Trgt: 0x01 Src: 0x02 Cmd: 0x10 Index: 3 OT: OT_8 (0x8) TT: 2 [FrameCounter: 5 - frames left(261)]", log);
        Assert.EndsWith("Data (without FrameCounter):" + System.Environment.NewLine + "0x05.0xAA.0xBB.", log);
    }

    [Fact]
    public void ToPlainLogString_PrintsWholeEncodedFrame()
    {
        Assert.Equal("0x01.0x02.0x10.0x82.0x03.0x05.0xAA", Frame().ToPlainLogString());
    }

    [Fact]
    public void Version_IsThisLibrarysAssemblyVersion()
    {
        Assert.Equal(typeof(LAYER2).Assembly.GetName().Version.ToString(), VersionsInfo.Version());
    }
}
