using System;

namespace TELTANEX.VELROVEL.ACP32
{
    /**************************** delegates ***********************************/
    #region delegates

    #region ACP-DeviceInfo zum Host

    /// <summary>
    /// event handler that handles the version of a device
    /// </summary>
    public delegate void delegate_ACPVersion(String Version, Int32 VersionNr);

    /// <summary>
    /// event handler that handles the part number of a device
    /// </summary>
    public delegate void delegate_ACPStammnummer(String Stammnummer);

    /// <summary>
    /// event handler that handles the addresses of the installed processors
    /// </summary>
    public delegate void delegate_ACPProcessors(Byte NrOfProcessors, Byte[] ProcessorAddresses);

    /// <summary>
    /// event handler that handles the supported baudrates
    /// </summary>
    public delegate void delegate_ACPBaudrates(Byte NrOfBaudrates, Byte[] Baudrates, Int32 SwitchTime);

    /// <summary>
    /// event handler that handles the size of layer2
    /// </summary>
    public delegate void delegate_ACPLayer2Size(Int32 Layer2Size);

    /// <summary>
    /// event handler that handles the number of Multiframes that the device can receive one after the
    /// other, without sending an acknowledge
    /// </summary>
    public delegate void delegate_ACPMultiFrame(Byte MultiFrame);

    /// <summary>
    /// event handler that handles the Processing Time of an application message
    /// </summary>
    public delegate void delegate_ACPProcessingTime(Int32 ProcessingTime);

    #endregion

    #endregion
}
