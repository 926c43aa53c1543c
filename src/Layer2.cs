/*
 * Holds one decoded ACP layer-2 frame as public header fields plus a data byte list, and formats
 * it as text for display and logging. The RawData property turns the frame into bytes and back by
 * handing off to ACP.CreateBuffer and ACP.acp_decode. The log and display methods read the
 * operation type from the high nibble of ot, and use tt together with the first data byte as a
 * frame counter. CloneMe copies field by field, giving the target its own copy of the data list.
 * ToHex and valTohex supply the uppercase two-digit hex text that every formatter uses.
 */
using System;
using System.Collections.Generic;


namespace TELTANEX.VELROVEL.ACP32
{
    public class LAYER2
    {
        public byte frame_cntr;
        public int datasize;
        public byte trgt;
        public byte src;
        public byte cmd;
        public byte ot;
        public byte tt;
        public byte index;
        public byte acp_data;
        public List<byte> data = new List<byte>();

        public LAYER2()
        {
            frame_cntr = 0;
            datasize = 0;
            trgt = 0;
            src = 0;
            cmd = 0;
            ot = 0;
            tt = 0;
            index = 0;
            acp_data = 0;
            data.Clear();
        }

        /// <summary>
        /// The getter builds a new list on every access, so changing the returned list leaves this
        /// frame as it was. The setter changes this object only when decoding returns a non-null
        /// frame, by copying the decoded fields in through CloneMe.
        /// </summary>
        public List<byte> RawData
        {
            get
            {
                List<byte> buffer = new List<byte>();
                ACP.CreateBuffer(this, ref buffer);
                return buffer;
            }
            set
            {
                LAYER2 l2 = ACP.acp_decode(value);
                if (l2 != null)
                    l2.CloneMe(this);
            }
        }
        #region TranslationFunctions

        /// <summary>
        /// Matches the enum member names, so "OT_Get" gives 1 and any other text, including the
        /// display strings from GetOTString such as "GET", gives -1.
        /// </summary>
        public static int GetOTVal(string OTName)
        {
            if (OTName == OPERATIONTYPES.OT_Set.ToString()) return (int)OPERATIONTYPES.OT_Set;
            if (OTName == OPERATIONTYPES.OT_Get.ToString()) return (int)OPERATIONTYPES.OT_Get;
            if (OTName == OPERATIONTYPES.OT_2.ToString()) return (int)OPERATIONTYPES.OT_2;
            if (OTName == OPERATIONTYPES.OT_Start.ToString()) return (int)OPERATIONTYPES.OT_Start;
            if (OTName == OPERATIONTYPES.OT_End.ToString()) return (int)OPERATIONTYPES.OT_End;
            if (OTName == OPERATIONTYPES.OT_SetGet.ToString()) return (int)OPERATIONTYPES.OT_SetGet;
            if (OTName == OPERATIONTYPES.OT_6.ToString()) return (int)OPERATIONTYPES.OT_6;
            if (OTName == OPERATIONTYPES.OT_7.ToString()) return (int)OPERATIONTYPES.OT_7;
            if (OTName == OPERATIONTYPES.OT_Status.ToString()) return (int)OPERATIONTYPES.OT_Status;
            if (OTName == OPERATIONTYPES.OT_FrameDone.ToString()) return (int)OPERATIONTYPES.OT_FrameDone;
            if (OTName == OPERATIONTYPES.OT_Busy.ToString()) return (int)OPERATIONTYPES.OT_Busy;
            if (OTName == OPERATIONTYPES.OT_B.ToString()) return (int)OPERATIONTYPES.OT_B;
            if (OTName == OPERATIONTYPES.OT_C.ToString()) return (int)OPERATIONTYPES.OT_C;
            if (OTName == OPERATIONTYPES.OT_D.ToString()) return (int)OPERATIONTYPES.OT_D;
            if (OTName == OPERATIONTYPES.OT_E.ToString()) return (int)OPERATIONTYPES.OT_E;
            if (OTName == OPERATIONTYPES.OT_Error.ToString()) return (int)OPERATIONTYPES.OT_Error;
            return -1;
        }

        /// <summary>
        /// Takes the operation type already shifted down to 0..15; any byte outside the enum values
        /// falls through the switch and returns the empty string.
        /// </summary>
        public static string GetOTString(byte _OT)
        {
            string OTreturn = "";

            switch ((OPERATIONTYPES)_OT)
            {
                case OPERATIONTYPES.OT_Set:
                    OTreturn = "SET";
                    break;
                case OPERATIONTYPES.OT_Get:
                    OTreturn = "GET";
                    break;
                case OPERATIONTYPES.OT_2:
                    OTreturn = "OT_2";
                    break;
                case OPERATIONTYPES.OT_Start:
                    OTreturn = "START";
                    break;
                case OPERATIONTYPES.OT_End:
                    OTreturn = "END";
                    break;
                case OPERATIONTYPES.OT_SetGet:
                    OTreturn = "OT_SetGet";
                    break;
                case OPERATIONTYPES.OT_6:
                    OTreturn = "OT_6";
                    break;
                case OPERATIONTYPES.OT_7:
                    OTreturn = "OT_7";
                    break;
                case OPERATIONTYPES.OT_Status:
                    OTreturn = "OT_8";
                    break;
                case OPERATIONTYPES.OT_FrameDone:
                    OTreturn = "FRAMEDONE";
                    break;
                case OPERATIONTYPES.OT_Busy:
                    OTreturn = "BUSY";
                    break;
                case OPERATIONTYPES.OT_B:
                    OTreturn = "OT_B";
                    break;
                case OPERATIONTYPES.OT_C:
                    OTreturn = "OT_C";
                    break;
                case OPERATIONTYPES.OT_D:
                    OTreturn = "OT_D";
                    break;
                case OPERATIONTYPES.OT_E:
                    OTreturn = "OT_E";
                    break;
                case OPERATIONTYPES.OT_Error:
                    OTreturn = "ERROR";
                    break;
            }
            return OTreturn;
        }
        #endregion
        /// <summary>
        /// Prints the header and the data bytes; if there are fewer than 10 data bytes all are printed, otherwise only 10
        /// Uses ToHex
        /// </summary>
        /// <returns>printable string</returns>
        public override string ToString()
        {
            // Shows at most the first 10 data bytes, taking the count from datasize rather than
            // from the list length.
            string Datapart = "";
            int LoopTo = 0;

            LoopTo = datasize;
            if (LoopTo > 10)
                LoopTo = 10;
            for (int i = 0; i < LoopTo; i++)
            {
                Datapart = Datapart + "0x" + ToHex(data[i]) + ".";
            }
            if (datasize >= 10)
                Datapart = Datapart + "..";

            // Merges ot and tt into one header byte, e.g. ot 0x10 and tt 0x02 print as 0x12.
            return " Header:\n0x" + ToHex(trgt) + ".0x" + ToHex(src) + ".0x" + ToHex(cmd) + ".0x" + ToHex((byte)(ot | tt)) + ".0x" + ToHex(index) + "\n\nPayload:\n" + Datapart;
        }

        public string ToLogString()
        {
            System.Text.StringBuilder LayerContent = new System.Text.StringBuilder();
            LayerContent.Append("Trgt: 0x");
            LayerContent.Append(ToHex(trgt));
            LayerContent.Append(" Src: 0x");
            LayerContent.Append(ToHex(src));
            LayerContent.Append(" Cmd: 0x");
            LayerContent.Append(ToHex(cmd));
            LayerContent.Append(" Index: ");
            LayerContent.Append(index);
            LayerContent.Append(" OT: ");
            // Moves ot's high nibble down to get the operation type, e.g. ot 0x50 gives 5,
            // "OT_SetGet", and the parenthesis below shows just the first hex digit, "5".
            LayerContent.Append(GetOTString((byte)(ot >> 4)));
            LayerContent.Append(" (0x");
            LayerContent.Append(ToHex(ot).Substring(0, 1));
            LayerContent.Append(")");
            LayerContent.Append(" TT: ");
            LayerContent.Append(tt);
            // A non-zero tt marks a multi-frame transfer, and then data[0] is read as the frame
            // counter, so data must hold at least one byte in that case.
            if (tt != 0)
            {
                LayerContent.Append(" [FrameCounter: ");
                LayerContent.Append(data[0]);
                LayerContent.Append(" - frames left(");
                // Counts the frames left as (tt - 1) * 256 + counter, e.g. tt 2 and data[0] 5 give
                // 261.
                LayerContent.Append(((tt - 1) * 256) + data[0]);
                LayerContent.Append(")]");
            }
            LayerContent.Append(Environment.NewLine);
            if (tt != 0)
                LayerContent.Append("Data (without FrameCounter):");
            else
                LayerContent.Append("Data:");
            LayerContent.Append(Environment.NewLine);
            // Prints every byte of the list, data[0] included, even when the header line above
            // says the frame counter is left out.
            foreach (byte val in data)
            {
                LayerContent.Append("0x");
                LayerContent.Append(ToHex(val));
                LayerContent.Append(".");
            }
            return LayerContent.ToString();
        }

        public string ToPlainLogString()
        {
            System.Text.StringBuilder LayerContent = new System.Text.StringBuilder();
            // Each read of RawData builds the encoded buffer again through ACP.CreateBuffer, so
            // the bytes printed are the encoded frame rather than the data list alone.
            for (int i = 0; i < RawData.Count; i++)
            {
                LayerContent.Append("0x");
                LayerContent.Append(ToHex(RawData[i]));
                LayerContent.Append(".");
            }
            // Drops the trailing "." separator, so an empty buffer gives an empty string.
            if (LayerContent.Length > 0)
                LayerContent = LayerContent.Remove(LayerContent.Length - 1, 1);
            return LayerContent.ToString();
        }

        /// <summary>
        /// puts the values of the object to another one
        /// </summary>
        /// <param name="newLayer2"></param>
        public void CloneMe(LAYER2 newLayer2)
        {
            newLayer2.frame_cntr = frame_cntr;
            newLayer2.datasize = datasize;
            newLayer2.trgt = trgt;
            newLayer2.src = src;
            newLayer2.cmd = cmd;
            newLayer2.ot = ot;
            newLayer2.tt = tt;
            newLayer2.index = index;
            newLayer2.acp_data = acp_data;
            // Gives the target a new list, so later changes to either frame's data do not show up
            // in the other.
            newLayer2.data = new List<byte>(data);
        }

        /// <summary>
        /// converting a byte to its hex reperesentation
        /// </summary>
        /// <param name="val">byte</param>
        /// <returns>string representation</returns>
        public static string ToHex(byte val)
        {
            string HexString = "";
            byte tempByte;
            for (int i = 0; i < 2; i++)
            {
                // Shifts right by 4 when i is 0 and by 0 when i is 1, then masks to a single
                // nibble.
                tempByte = (byte)((val >> (4 - 4 * i)) & 0xF);
                HexString += valTohex(tempByte);
            }
            return HexString;
        }

        /// <summary>
        /// puts hex chars a-f in single byte hex values according to its numbervalue (a=10 & f=15)
        /// </summary>
        /// <param name="nibble">byte</param>
        /// <returns>hex representation</returns>
        private static string valTohex(byte nibble)
        {
            string HexReturn;
            if (nibble > 9)
            {
                nibble -= 10;
                HexReturn = Convert.ToChar(65 + nibble).ToString();
            }
            else
            {
                HexReturn = nibble.ToString();
            }
            return HexReturn;
        }

        public enum ACP_DECODER_COMMANDS : byte
        {
            DEVICEINFO = 0,
            INTERFACE = 1,
        }

        public enum DECODERS : int
        {
            ACP_DECODER = 0,
        }

        /// <summary>
        /// Values repeat across the DEVICEINFO_ and INTERFACE_ groups, so a numeric index alone
        /// does not pick out one member.
        /// </summary>
        public enum INDEX : byte
        {
            DEVICEINFO_ACPVERSION = 0,
            DEVICEINFO_DEVICE = 1,
            DEVICEINFO_PROCESSORS = 2,
            INTERFACE_BAUDRATES = 0,
            INTERFACE_LAYER2SIZE = 1,
            INTERFACE_MULTIFRAME = 2,
            INTERFACE_PROCESSING_TIME = 3,
        }

        /// <summary>
        /// Covers all sixteen values that fit in the nibble read from ot.
        /// </summary>
        public enum OPERATIONTYPES : byte
        {
            OT_Set = 0,
            OT_Get = 1,
            OT_2 = 2,
            OT_Start = 3,
            OT_End = 4,
            OT_SetGet = 5,
            OT_6 = 6,
            OT_7 = 7,
            OT_Status = 8,
            OT_FrameDone = 9,
            OT_Busy = 10,
            OT_B = 11,
            OT_C = 12,
            OT_D = 13,
            OT_E = 14,
            OT_Error = 15,
        }
    }
}
