using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.ads;
using MotionControlInterface.Drive.Settings;


namespace MotionControlInterface.Drive.Utilities.GUI {
    /// <summary>
    /// Enumeration to specify one main content item in each view.
    /// The main content item means the maximum size element consuming the complete 
    /// content area.
    /// </summary>
    public enum CHMContentKeys {
        /// <summary>
        /// No member has an explicit value, so CONTENT_HOME is 0 and each key is one above the one
        /// before it. Inserting or reordering a key renumbers every key after it.
        /// </summary>
        CONTENT_HOME,                         // Home            
        CONTENT_SETTINGS,                     // Drive & Operating Modes Settings, ...
        CONTENT_POWER,                        // Power
        CONTENT_MOTOR,                        // Settings/Motor
        CONTENT_FEEDBACK,                     // Settings/Feedback Systems
        CONTENT_COMMUTATION,                  // Settings/Commutation        
        CONTENT_CURRENT_LOOP,                 // Settings/Current Loop        
        CONTENT_VELOCITY_LOOP,                // Settings/Velocity Loop
        CONTENT_POSITION_LOOP,                // Settings/Position Loop
        CONTENT_LIMITS,                       // Limits        
        CONTENT_HOMING,                       // Homing        
        CONTENT_UNITS,                        // Settings/Units        
        CONTENT_DIGITAL_IO,                   // Digital IOs
        CONTENT_SYSTEM,                       // System
        CONTENT_SERVICE_MOTION,               // Service Motion
        CONTENT_TERMINAL,                     // Terminal
        CONTENT_MAIN_AREA,                    // MainArea
        CONTENT_COMMUNICATION,                // Communication
        CONTENT_FIRMWARE_UPDATE,              // FirmwareUpdate
        CONTENT_MOTION_TASKS,                 // Motion Tasks
        CONTENT_SCOPE,                        // Scope 
        CONTENT_CONTROL_BAR,                  // Control Bar
        CONTENT_STATUS_BAR,                   // Status Bar
        CONTENT_STARTING_MOTION_GUI,          // Starting Motion GUI
        CONTENT_SUPPORTED_OPERATION_MODES,    // Supported Operation Modes
        /// <summary>
        /// This is the last key, with value 25. Keys added after it leave the existing values
        /// unchanged.
        /// </summary>
        CONTENT_CANOPEN_PARAMETER,            // CANopen Parameter
    };

    #region Enumerations
    /// <summary>
    /// The enumeration specifies possible orientations of a GUI panel.
    /// </summary>
    public enum Orientations {
        /// <summary>
        /// The arrangement of screen objects in horizontal mode
        /// </summary>
        Horizontal = 0x00000000,

        /// <summary>
        /// The arrangement of screen objects in vertical mode
        /// </summary>
        Vertical = 0x00000001,
    }

    /// <summary>
    /// The enumeration specifies possible border styles of a GUI panel.
    /// </summary>
    public enum BorderStyles {
        /// <summary>
        /// The panel has a classic border.
        /// </summary>
        Classic = 0x00000000,
        /// <summary>
        /// The panel has no border.
        /// </summary>
        None = 0x00000001,
    }

    /// <summary>
    /// The enumeration specifies possible styles of a GUI objects.
    /// </summary>
    public enum Styles {
        /// <summary>
        /// normal style 
        /// </summary>
        Classic = 0x00000000,

        /// <summary>
        /// Special style to support solid objects (panels, ...)
        /// </summary>
        Solid = 0x00000001
    }

    /// <summary>
    /// The enumeration specifies possible locations of a GUI object to put zero line.
    /// </summary>
    public enum ZeroPositions {
        /// <summary>
        /// Default behavior, zero at minimum
        /// </summary>
        Default = 0x00000000,
        /// <summary>
        /// Put zero at center
        /// </summary>
        Centre = 0x00000001
    }
    #endregion
}
