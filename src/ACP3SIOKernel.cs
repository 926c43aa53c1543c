using System;

namespace TELTANEX.VELROVEL.ACP32
{
    /**************************** delegates ***********************************/
    #region delegates

    // EventHandler, der eine ACP-Nachricht bekommt
    public delegate void delegate_ACPMessageReceived(LAYER2 pl2);
    // Methode, die eine ankommende Nachricht liefert
    public delegate void delegate_GetReceivedACPMessage(LAYER2 pl2);

    #endregion


    /**************************** class definition ****************************/
    #region interface definition
    public interface Interface_ACPKernel
    {
        /// <summary>
        /// is called when an ACP-Message is received
        /// </summary>
        event delegate_ACPMessageReceived event_ACPMessageReceived;

        /// <summary>
        /// is called when a layer2 is received, without
        /// generating a ACPCompleteEvent in the SIO
        /// </summary>
        event delegate_GetReceivedACPMessage event_GetReceivedACPMessage;

        #region ACP-DeviceInfo zum Host

        /// <summary>
        /// is called when the version of a device is delivered
        /// </summary>
        event delegate_ACPVersion event_ACPVersion;

        /// <summary>
        /// is called when the stammnummer of a device is delivered
        /// </summary>
        event delegate_ACPStammnummer event_ACPStammnummer;

        /// <summary>
        /// is called when the supported adresses of a device are delivered
        /// </summary>
        event delegate_ACPProcessors event_ACPProcessors;

        /// <summary>
        /// is called when the supported baudrates of a device are delivered
        /// </summary>
        event delegate_ACPBaudrates event_ACPBaudrates;

        /// <summary>
        /// is called when the maximum size of layer2 of a device is delivered
        /// </summary>
        event delegate_ACPLayer2Size event_ACPLayer2Size;

        /// <summary>
        /// is called when the device supports multiframes
        /// </summary>
        event delegate_ACPMultiFrame event_ACPMultiFrame;

        /// <summary>
        /// is called when the device delivers his Processing Time of an Application message
        /// </summary>
        event delegate_ACPProcessingTime event_ACPProcessingTime;
        #endregion
    }
    #endregion
}
