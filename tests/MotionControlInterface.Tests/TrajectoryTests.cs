/*
 * Runs the trajectory generators cycle by cycle and checks where their profiles end: the
 * jerk-limited profile to a negative target, two constant-acceleration moves in a row on one
 * instance, and a stop issued mid-acceleration. Each execute call advances one cycle, writes
 * position, velocity and acceleration back through its ref arguments and returns the state. Tests
 * loop until that state reaches waiting-for-in-position or finished, capped at 100000 cycles.
 */
using MotionControlInterface.Drive.Functions.MotionTasks;
using MotionControlInterface.driver.can;
using Xunit;
using States = MotionControlInterface.Drive.Functions.MotionTasks.Trajectories.TRAJECTORY_States;

namespace MotionControlInterface.Tests
{
    public class TrajectoryTests
    {
        // Runs execute once per cycle with a start event until the profile waits for in-position;
        // returns the last commanded position and checks the profile itself came near the target.
        static int RunAccConst(Trajectories tr, int target)
        {
            int pos = 0, vel = 0, acc = 0, lastComputed = 0;
            // lastComputed is the position after the previous call, 0 before the first, so the
            // range assert checks the cycle before the one that reported in-position.
            for (int i = 0; i < 100000; i++)
            {
                if (tr.TRAJACCCONST_execute((int)Trajectories.TRAJECTORY_Events.TRAJECTORY_EVENT_START, false, ref pos, ref vel, ref acc) == States.TRAJECTORY_STATE_WAITING_FOR_IN_POSITION)
                {
                    Assert.InRange(lastComputed, target - 20, target + 20);
                    return pos;
                }
                lastComputed = pos;
            }
            // Returned when in-position never comes within the cap, so the caller's equality check
            // fails.
            return int.MinValue;
        }

        [Fact]
        public void JerkLimitedProfileReachesTarget()
        {
            var tr = new Trajectories();
            Assert.Equal(DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO, tr.TRAJJERKLIMITED_start(-30000, 0, 0, 100000, 0, 1000000, 1000000, 100000000));
            int pos = 0, vel = 0, acc = 0, lastComputed = 0, peakVel = 0;
            States st = States.TRAJECTORY_STATE_IDLE;
            for (int i = 0; i < 100000 && st != States.TRAJECTORY_STATE_WAITING_FOR_IN_POSITION; i++)
            {
                lastComputed = pos;
                st = tr.TRAJJERKLIMITED_execute((int)Trajectories.TRAJECTORY_Events.TRAJECTORY_EVENT_START, false, ref pos, ref vel, ref acc);
                // The move is toward -30000, so velocity is negative and Min tracks the largest
                // speed reached.
                peakVel = System.Math.Min(peakVel, vel);
            }
            Assert.Equal(States.TRAJECTORY_STATE_WAITING_FOR_IN_POSITION, st);
            Assert.Equal(-30000, pos);
            Assert.InRange(lastComputed, -30020, -29980);
            // Peak speed must stay between 90000 and 100100 in magnitude.
            Assert.InRange(peakVel, -100100, -90000);
        }

        [Fact]
        public void SecondProfileStartsOnSameInstance()
        {
            var tr = new Trajectories();
            Assert.Equal(DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO, tr.TRAJACCCONST_start(20000, 0, 0, 100000, 0, 1000000, 1000000));
            Assert.Equal(20000, RunAccConst(tr, 20000));
            // The next move is started from where the first one ended, before in-position came.
            Assert.Equal(DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO, tr.TRAJACCCONST_start(5000, 20000, 0, 100000, 0, 1000000, 1000000));
            Assert.Equal(5000, RunAccConst(tr, 5000));
        }

        [Fact]
        public void StopWhileAcceleratingComesToRestBeforeTarget()
        {
            var tr = new Trajectories();
            Assert.Equal(DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO, tr.TRAJACCCONST_start(100000, 0, 0, 100000, 0, 1000000, 1000000));
            int pos = 0, vel = 0, acc = 0;
            for (int i = 0; i < 200; i++)
                tr.TRAJACCCONST_execute((int)Trajectories.TRAJECTORY_Events.TRAJECTORY_EVENT_START, false, ref pos, ref vel, ref acc);
            int velAtStop = vel;
            States st = States.TRAJECTORY_STATE_STOPPING;
            // The state returned by the stop call is not kept; the loop starts from the preset
            // STOPPING and runs with no event until the state leaves stopping.
            tr.TRAJACCCONST_execute((int)Trajectories.TRAJECTORY_Events.TRAJECTORY_EVENT_STOP, false, ref pos, ref vel, ref acc);
            for (int i = 0; i < 100000 && st == States.TRAJECTORY_STATE_STOPPING; i++)
            {
                st = tr.TRAJACCCONST_execute((int)Trajectories.TRAJECTORY_Events.TRAJECTORY_EVENT_NO, false, ref pos, ref vel, ref acc);
                // Velocity after the stop never rises above its value at the stop.
                Assert.True(vel <= velAtStop);
            }
            Assert.Equal(States.TRAJECTORY_STATE_FINISHED, st);
            // Finished strictly between start and target, so the stop cut the move short.
            Assert.InRange(pos, 1, 100000 - 1);
        }
    }
}
