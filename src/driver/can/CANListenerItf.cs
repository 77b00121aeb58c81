namespace MotionControlInterface.driver.can {

    /// <summary>
    /// This interface needs to be implemented by all classes that want to receive messages. The
    /// handling to deal with the address of the sender is not covered yet.
    /// </summary>
    public interface CANListenerItf {

        /// <summary>
        /// This message is called when a new message was received
        /// </summary>
        /// <param name="msg">The message that was received</param>
        void receiveMessage(CommMessage msg);
    }
}
