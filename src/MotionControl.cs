using TwinCAT.Ads;
using System.IO.Ports;
using System.Windows.Forms;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;

namespace MotionControlInterface {
    /// <summary>
    /// The enumeration specifies the index of the axis to be controlled.
    /// </summary>
    public enum Axes {
        XAxis = 0,  // The first axis
        YAxis = 1,  // The second axis
        ZAxis = 2,  // The third axis
    }

    /// <summary>
    /// The enumeration specifies the measuring range setting.
    /// </summary>
    public enum RangeSettings {
        /// <summary>
        /// Each step doubles the range, so value n selects 2^(n+1) g: Range2G is 0 and Range8G is
        /// 2.
        /// </summary>
        Range2G = 0,
        Range4G = 1,
        Range8G = 2,
        Range16G = 3,
    }
}
