namespace MotionControlInterface.driver.can {

    /// <summary>
    /// This interface needs to be implemented by all classes that control the drive processing.
    /// </summary>
    public interface ControlDriveItf {

        /// <summary>
        /// This method needs to be implemented to get started
        /// </summary>
        void start();

        /// <summary>
        /// This method needs to be implemented to stop all processing
        /// </summary>
        void stop();
    }
}
