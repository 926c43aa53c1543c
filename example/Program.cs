using System;
using System.Linq;
using TELTANEX.VELROVEL.ACP32;

// Decodes the frame given as hex bytes, e.g. "01 02 10 82 00 05 AA", and prints it.
LAYER2 frame = new LAYER2();
frame.RawData = args.Select(arg => Convert.ToByte(arg, 16)).ToList();
Console.WriteLine(frame.ToString());
Console.WriteLine();
Console.WriteLine(frame.ToLogString());
Console.WriteLine();
Console.WriteLine(frame.ToPlainLogString());
Console.WriteLine("Library version: " + VersionsInfo.Version());
