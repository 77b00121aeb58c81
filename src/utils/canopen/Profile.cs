namespace MotionControlInterface.utils.canopen
{
    /// <summary>
    /// Motion profile shapes, selected by value.
    /// </summary>
    class Profile
    {
        /// <summary>
        /// Profile type.
        /// </summary>
        public enum PROFILEPOSMNG_MotionProfileTypes
        {
            PROFILEPOSMNG_MOTIONPROFILE_LINEARRAMP = 0,             // Triangular or trapezoidal motion profile
            PROFILEPOSMNG_MOTIONPROFILE_SIN2RAMP = 1,               // Triangular or trapezoidal profile composed of parabolic arcs
            PROFILEPOSMNG_MOTIONPROFILE_JERKFREERAMP = 2,           // S-curve profile affected by Vnominal
            PROFILEPOSMNG_MOTIONPROFILE_JERKLIMITEDRAMP = 3,        // S-curve profile affected by Anominal and JERKnominal
            PROFILEPOSMNG_MOTIONPROFILE_LINEARRAMP_INF = 4,         // Infinite trapezoidal ramp
        }
    }
}
