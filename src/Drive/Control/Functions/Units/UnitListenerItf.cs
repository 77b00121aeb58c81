/*
 * Declares a callback for being notified of a unit change, passed as two integers.
 */
namespace MotionControlInterface.Drive.Control.Functions.Units
{
    public interface UnitListenerItf
    {
        void notifyUnitChanged(int type, int value);
    }
}
