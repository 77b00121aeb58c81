using MotionControlInterface.driver.can;

namespace MotionControlInterface.driver {

    /// <summary>
    /// The enumeration specifies the current communication port state (open or not).
    /// </summary>
    public enum CommPortState {
        /// <summary>
        /// OPEN_ERROR is 0, so a CommPortState left at its default reads as a failed open.
        /// </summary>
        OPEN_ERROR, /// The opening the communication port failed.
        OPEN_SUCCESS /// The opening the communication port succeeded.
    }

    /// <summary>
    /// This interface abstracts the communication on different levels. The communication 
    /// on the ECAT level using ADS commands is accessed differently than the communication
    /// on the CAN level that is imlemented by EIP/PN.
    /// </summary>
    public interface CommInterface {

        /// <summary>
        /// This method attempts to connect/open to the communication port.
        /// </summary>
        /// <param name="connection">The communication string describes the communication port 
        /// and is depending on the implementation of the specific implementation of this interface.</param>
        /// <param name="logCommunication">If true, all communication between host and drive is written into a log file</param>
        /// <param name="errorMessage">On return, this string contains an error message in case the communication could not be started.</param>
        /// <returns>The current communication port state</returns>
        CommPortState connect(string connection, bool logCommunication, ref string errorMessage);

        /// <summary>
        /// This method closes/disconnects the current communication with the drive
        /// </summary>
        void close();

        /// <summary>
        /// This method registers a listener to be called when a message is received.
        /// </summary>
        /// <param name="l">The listener to be called when a message is received</param>
        void registerListener(CANListenerItf l);

        /// <summary>
        /// This method writes raw data to the drive.
        /// </summary>
        /// <param name="id">The message id</param>
        /// <param name="len">The number of bytes to write</param>
        /// <param name="data">The data to write</param>
        void write(int id, int len, byte[] data);

        /// <summary>
        /// This method writes a command to the drive.
        /// </summary>
        /// <param name="id">The CAN message id, e.g. the CANopen Node-ID of the drive</param>
        /// <param name="command">The command to write</param>
        /// <param name="key">The target's object's key </param>
        /// <param name="val">The target's object's value</param>
        void write(int id, int command, int key, int val);

        /// <summary>
        /// This method writes a data array to the drive.
        /// </summary>
        /// <param name="id">The CAN message id, e.g. the CANopen Node-ID of the drive</param>
        /// <param name="command">The command to write</param>
        /// <param name="key">The target's object's key </param>
        /// <param name="values">The target's object's array</param>
        void write(int id, int command, int key, byte[] values);

        void clearMessageQueue();

        void setTimeout(int to);

        void resetPacketCounter();

        int getPacketCounter();

        /// <summary>
        /// Because state is passed by ref rather than out, the caller has to assign it before the
        /// call.
        /// </summary>
        bool getCommStatus(ref CommBufferState state);
    }
}
