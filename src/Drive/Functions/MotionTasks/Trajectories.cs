/*
 * Generates position setpoints for a point-to-point move, either as a trapezoidal velocity profile
 * with constant acceleration or as a seven-segment jerk-limited profile. Each *_start method takes
 * positions, velocities and limits, may lower the peak velocity for a short move, and stores
 * segment boundaries as sample counts in its own parameter object (parac or parajl). The matching
 * *_execute method is then called once per sample and steps a small state machine that writes the
 * position command and the velocity and acceleration feedforward through its ref arguments. Time
 * inside a segment is kept as seconds scaled by 2^30, so every product with it is shifted down by
 * 30 bits. The two profiles share only the constants and the square-root helper.
 */
namespace MotionControlInterface.Drive.Functions.MotionTasks
{
    using System;
    using MotionControlInterface.driver.can;

    /// <summary>Generator for different kind of setpoint trajectories.
    /// 
    /// </summary>
    public class Trajectories
    {
        /// <summary>
        /// States of both execute state machines. A move runs RUNNING, then WAITING_FOR_IN_POSITION
        /// once all segments are used, then FINISHED after the in-position flag, then IDLE on the
        /// next call; a STOP event leads from RUNNING to STOPPING and from there straight to
        /// FINISHED.
        /// </summary>
        public enum TRAJECTORY_States
        {
            /// <summary>starting state, idle</summary>
            TRAJECTORY_STATE_IDLE,

            /// <summary>state is running</summary>
            TRAJECTORY_STATE_RUNNING,

            /// <summary>bring position command to stop in a Jerk-eqyal 0 manner</summary>
            TRAJECTORY_STATE_STOPPING,

            /// <summary>wait for external signal that final position was achieved</summary>
            TRAJECTORY_STATE_WAITING_FOR_IN_POSITION,

            /// <summary>finished</summary>
            TRAJECTORY_STATE_FINISHED,
        }

        /// <summary>
        /// Codes passed as the int ev argument of the execute methods; only START (tested in IDLE)
        /// and STOP (tested in RUNNING) change anything there.
        /// </summary>
        public enum TRAJECTORY_Events
        {
            /// <summary>none</summary>
            TRAJECTORY_EVENT_NO,

            /// <summary>initialize succeeded, wait for start event</summary>
            TRAJECTORY_EVENT_INIT_SUCCESS,
            
            /// <summary>start event</summary>
            TRAJECTORY_EVENT_START,
            
            /// <summary>stop event</summary>
            TRAJECTORY_EVENT_STOP,
        }

        /// <summary>
        /// Sample rate the constructor gives both profiles; at 8000 Hz one sample lasts 125 µs and
        /// one step of t is 2^30/8000 = 134217 after integer division.
        /// </summary>
        public const int PROFILEPOSMNG_MAX_FREQUENCY = 8000;
        /// <summary>
        /// Moves shorter than this many counts are not profiled; the start methods switch straight
        /// to FINISHED.
        /// </summary>
        public const int PROFILEPOSMNG_COUNTS_NO_MOTION = 10;
        /// <summary>
        /// 2^30: time is held as seconds times this value, so 8000 steps of 134217 come to about
        /// one second.
        /// </summary>
        public const int PROFILEPOSMNG_TIME_MULT = 1073741824;
        /// <summary>
        /// Shift that removes the 2^30 time scale again, e.g. turning velocity times scaled time
        /// back into counts.
        /// </summary>
        public const int PROFILEPOSMNG_TIME_SHIFT_DOWN = 30;

        /// <summary>
        /// Working data of the trapezoidal profile, written by TRAJACCCONST_start and advanced by
        /// TRAJACCCONST_execute.
        /// </summary>
        public TRAJACCCONST_TrajPara parac = new TRAJACCCONST_TrajPara();
        /// <summary>
        /// Working data of the jerk-limited profile, written by TRAJJERKLIMITED_start and advanced
        /// by TRAJJERKLIMITED_execute.
        /// </summary>
        public TRAJJERKLIMITED_TrajPara parajl = new TRAJJERKLIMITED_TrajPara();

        /// <summary>
        /// Only the sample rate is set here; all other fields keep their defaults until a start
        /// method fills them.
        /// </summary>
        public Trajectories()
        {
            parac.frequency = PROFILEPOSMNG_MAX_FREQUENCY;
            parajl.frequency = PROFILEPOSMNG_MAX_FREQUENCY;
        }

        /// <summary>
        /// posAct, velAct and accAct are kept relative to startPos and along the direction of
        /// travel; the sign is applied only when outputs are written.
        /// </summary>
        public class TRAJACCCONST_TrajPara
        {
            public int frequency;             // [Hz]
            /// <summary>
            /// Signed rate of the first segment: negative when the start velocity is above vp.
            /// </summary>
            public int acc;                  // [cnt/sec2]
            /// <summary>
            /// Signed rate of the last segment: negative when the end velocity is below vp, the
            /// usual braking case.
            /// </summary>
            public int dec;                  // [cnt/sec2]
            /// <summary>
            /// Peak velocity; the start method may lower it below the requested value when the move
            /// is too short to reach it.
            /// </summary>
            public int vp;                   // [cnt/sec]
            /// <summary>
            /// Distance as a magnitude; the direction is kept in sign.
            /// </summary>
            public int dltPos;                // [cnt]
            public int targetPos;             // [cnt]
            public int startPos;              // [cnt]
            public int posAct;                // [cnt]
            /// <summary>
            /// nacc, ndec and nvel are the lengths of the acceleration, deceleration and
            /// constant-velocity segments in samples.
            /// </summary>
            public long nacc;                    
            public long ndec;                    
            public long nvel;                    
            public int velAct;                // [cnt/sec]
            public int accAct;                // [cnt/sec2]

            /// <summary>
            /// RUNNING directly after a successful start; see the execute method for the
            /// transitions.
            /// </summary>
            public TRAJECTORY_States state = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;
            /// <summary>
            /// Segment whose base values are loaded; -1 after start, so the first RUNNING call
            /// loads segment 0.
            /// </summary>
            public int currSeg;
            /// <summary>
            /// Cumulative end sample of each segment: segment k is active while nAct is below
            /// nseg[k] and not below nseg[k-1].
            /// </summary>
            public long[] nseg = new long[3];
            /// <summary>
            /// Samples emitted so far; compared with nseg to pick the segment.
            /// </summary>
            public long nAct;
            /// <summary>
            /// One sample period in seconds scaled by 2^30, added to t on each call.
            /// </summary>
            public int timeDltusMod;

            /// <summary>
            /// Time since the start of the current segment (or of the stop), in seconds scaled by
            /// 2^30.
            /// </summary>
            public long t;
            public int sign;              // [sign]

            /// <summary>
            /// a0, v0 and p0 are acceleration, velocity and position of the current segment at t =
            /// 0.
            /// </summary>
            public int a0;                                                                        // [cnt/sec2]
            public int v0;                                                             // [cnt/sec]
            public int p0;
            public TRAJECTORY_States nextState = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;
            /// <summary>
            /// vs and ve are the start and end velocities exactly as passed to the start method.
            /// </summary>
            public int vs;
            public int ve;

        }

        /// <summary>
        /// Seven segments: jerk up, constant acceleration, jerk down, cruise, then the same three
        /// for braking.
        /// </summary>
        public class TRAJJERKLIMITED_TrajPara
        {
            public int frequency;             // [Hz]

            /// <summary>
            /// jrk0 carries the sign of acc; jrk6 has the opposite sign of dec, so with dec
            /// negative jrk6 is positive.
            /// </summary>
            public long jrk0;                    // [cnt/sec3] jerk in segment 0
            public long jrk6;                    // [cnt/sec3] jerk in segment 6
            /// <summary>
            /// May be lowered to sqrt(|vp - vs|·jerk) when the jerk ramps alone already cover the
            /// velocity change; dec likewise.
            /// </summary>
            public int acc;                   // [cnt/sec2] acc in segment 2
            public int dec;                   // [cnt/sec2] dec in segment 4
            public int vs;                    // [cnt/sec] initial velocity
            public int vp;                    // [cnt/sec] profile velocity
            public int ve;                    // [cnt/sec] final velocity
            public int dltPos;                // [cnt] profile position increment (end target position)
            public int startPos;              // [cnt] start position
            public int targetPos;             // [cnt]
            public int posAct;                // [cnt]
            /// <summary>
            /// Segment lengths, stored here as sample counts after the start method divides its
            /// microsecond values by the sample period.
            /// </summary>
            public long njacc;                   // [p-s]
            public long njdec;                   // [p-s]
            public long nacc;                    // [p-s]
            public long ndec;                    // [p-s]
            public long nvel;                    // [p-s]
            public int velAct;                // [cnt/sec]
            public int accAct;                // [cnt/sec2]

            public TRAJECTORY_States state = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;
            /// <summary>
            /// -1 after start, so the first RUNNING call loads segment 0.
            /// </summary>
            public int currSeg;
            /// <summary>
            /// Cumulative end samples of the seven segments.
            /// </summary>
            public long[] nseg = new long[7];
            public int velPrev;          // [cnt/sec]
            public long nAct;
            public int timeDltusMod;

            public int sign;              // [sign]
            public long t;
            /// <summary>
            /// Jerk of the current segment; with a0, v0 and p0 it forms the cubic evaluated from t.
            /// </summary>
            public long j0;               // [cnt/sec3] p3 jerk of segment
            public int a0;                // [cnt/sec2]
            public int v0;                // [cnt/sec]
            public int p0;                // [cnt]
        }

        //****************************************
        // TRAJACCCONST_start
        // Constant acceleration profile calculation
        public DriveErrors.DRIVEERRORS_All TRAJACCCONST_start(
            int targetPos,
            int startPos,
            int startVel,
            int profileVel,
            int endVel,
            int profileAcc,
            int profileDec)
        {
            int dPos;
            bool retry = false;
            int whileCounter;
            int newVP = 0;

            // Reset first, so that a rejected parameter set leaves the profile IDLE and not
            // RUNNING from an earlier move.
            parac.state = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;

            // Zero limits would divide by zero in the duration formulas below, and negative ones
            // would break the sign rules.
            if (profileAcc <= 0 || profileDec <= 0 || profileVel <= 0)
            {
                return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_INIT_PARAM;
            }

            parac.vs = startVel;
            parac.ve = endVel;

            parac.vp = profileVel;
            parac.startPos = startPos;
            parac.targetPos = targetPos;

            // The profile is computed for positive motion only and mirrored about startPos in
            // execute. Example: startPos 500, targetPos 200 gives dltPos 300 and sign -1.
            dPos = targetPos - startPos;

            if (dPos < 0)
            {
                parac.dltPos = -dPos;
                parac.sign = -1;
            }
            else
            {
                parac.dltPos = dPos;
                parac.sign = 1;
            }           
            
            // do not move if profile is to short (no motion required)
            if (parac.dltPos < PROFILEPOSMNG_COUNTS_NO_MOTION)
            {
                // posCmd is not touched; the first execute call then moves FINISHED to IDLE.
                parac.state = TRAJECTORY_States.TRAJECTORY_STATE_FINISHED;                                                              // switch directly to finished state
                return DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO;
            }

            // timeDltusMod is one sample in 2^30-scaled seconds (134217 at 8000 Hz); pamUsec is
            // one sample in microseconds (125 at 8000 Hz), used to turn durations into sample
            // counts.
            parac.timeDltusMod = PROFILEPOSMNG_TIME_MULT / parac.frequency;
            int pamUsec = 1000000 / parac.frequency;

            long spQ;

            // At most two passes: the first may lower vp or the limits for a short move, the
            // second recomputes with them; a third pass returns no solution.
            whileCounter = 0;
            do
            {
                retry = false;

                // Signs follow the velocity change each segment must produce, so (vp - vs)/acc and
                // (ve - vp)/dec come out positive.
                if (parac.vs > parac.vp)
                {
                    parac.acc = -profileAcc;
                }
                else
                {
                    parac.acc = profileAcc;
                }

                if (parac.ve < parac.vp)
                {
                    parac.dec = -profileDec;
                }
                else
                {
                    parac.dec = profileDec;
                }

                // Squares are formed in 64 bits because a velocity above 46340 cnt/s squared
                // exceeds the int range.
                long vsVs = (long)parac.vs * (long)parac.vs;
                long vpVp = (long)parac.vp * (long)parac.vp;
                long veVe = (long)parac.ve * (long)parac.ve;

                // Cruise distance: dltPos minus (vp² - vs²)/(2·acc) for acceleration and minus
                // (ve² - vp²)/(2·dec) for deceleration, each term divided on its own. Example: vs
                // = ve = 0, vp 1000, acc 10000, dec -10000, dltPos 1000 gives 1000 - 50 - 50 =
                // 900.
                spQ = parac.dltPos - vpVp / (2 * (long)parac.acc) + vpVp / (2 * (long)parac.dec) + vsVs / (2 * (long)parac.acc) - veVe / (2 * (long)parac.dec);
                
                // A negative cruise distance means vp cannot be reached; vp is then solved from
                // acceleration plus deceleration distance equal to dltPos.
                if (spQ < 0)    // in a triangular profile
                {
                    long r0 = (long)parac.dec - (long)parac.acc;
                    if (r0 != 0)
                    {
                        // vp² = (2·acc·dec·dltPos + dec·vs² - acc·ve²)/(dec - acc), each term
                        // divided by r0 on its own. Example: dltPos 60, acc 10000, dec -10000, vs
                        // = ve = 0: r0 -20000, sqrtVal 600000, root 775; the second pass then
                        // gives spQ 60 - 30 - 30 = 0.
                        long sqrtVal = (long)parac.dltPos * (2 * (long)parac.acc * (long)parac.dec / r0) + (long)parac.dec * (vsVs / r0) - (long)parac.acc * (veVe / r0);

                        if (sqrtVal >= 0)
                        {
                            newVP = MATHUTILS_squareRootRoundedLong(sqrtVal);
                            // vp is only lowered; a root at or above vp leaves retry false and
                            // ends the loop.
                            if (newVP < parac.vp)
                            {
                                parac.vp = newVP;
                                retry = true;
                            }
                        }
                        else
                        {
                            // Without a real root both limits become the one rate (vs² -
                            // ve²)/(2·dltPos) that turns vs into ve over exactly dltPos; the next
                            // pass redoes signs and spQ with it.
                            profileAcc = (int)((vsVs - veVe) / (2 * parac.dltPos));
                            profileDec = profileAcc;
                            retry = true;
                        }
                    }
                    else
                    {
                        // r0 is zero when acc equals dec, where the vp formula has no divisor; the
                        // same fallback rate is used.
                        profileAcc = (int)((vsVs - veVe) / (2 * parac.dltPos));
                        profileDec = profileAcc;
                        retry = true;
                    }
                }

                whileCounter++;
                if (whileCounter > 2)
                {
                    return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_NO_SOLUTION;
                }

            }
            while (retry);

            // Durations in microseconds, velocity change over rate times 10^6. Example: (1000 -
            // 0)·10^6/10000 = 100000 µs, i.e. 800 samples of 125 µs.
            long ntmpacc = 1000000 * ((long)parac.vp - (long)parac.vs) / (long)parac.acc;
            long ntmpdec = 1000000 * ((long)parac.ve - (long)parac.vp) / (long)parac.dec;

            parac.nacc = ntmpacc / pamUsec;
            parac.ndec = ntmpdec / pamUsec;
            // Cruise samples are distance over vp: 900·10^6/(1000·125) = 7200 in the example.
            parac.nvel = 1000000 * spQ / ((long)parac.vp * pamUsec);

            // Error if negative for some segment

            if ((parac.nacc < 0) || (parac.ndec < 0) || (parac.nvel < 0))
            {
                return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_NO_SOLUTION;
            }

            // Example boundaries: 800, 8000 and 8800.
            parac.nseg[0] = parac.nacc;
            parac.nseg[1] = parac.nseg[0] + parac.nvel;
            parac.nseg[2] = parac.nseg[1] + parac.ndec;

            // Running values restart at zero relative to startPos.
            parac.posAct = 0;
            parac.velAct = 0;
            parac.accAct = 0;
            parac.nAct = 0;

            parac.currSeg = -1;

            parac.t = 0;

            // This profile is RUNNING at once, so execute produces motion on its next call without
            // a START event.
            parac.state = TRAJECTORY_States.TRAJECTORY_STATE_RUNNING;

            return DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO;
        }

      
        //****************************************
        // TRAJJERKLIMITED_start
        // Jerk limited profile calculation function - start
        public DriveErrors.DRIVEERRORS_All TRAJJERKLIMITED_start(
            int targetPos,
            int startPos,
            int startVel,
            int profileVel,
            int endVel,
            int profileAcc,
            int profileDec,
            long profileJerk)
        {
            bool retry = false;
            int whileCounter;
            int newVP = 0;

            // Reset first, so that a rejected parameter set leaves the profile IDLE.
            parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;

            // Zero limits would divide by zero in the ramp and duration formulas below.
            if (profileJerk <= 0 || profileAcc <= 0 || profileDec <= 0 || profileVel <= 0)
            {
                return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_INIT_PARAM;
            }

            parajl.vs = startVel;
            parajl.ve = endVel;

            parajl.vp = profileVel;
            parajl.startPos = startPos;
            parajl.targetPos = targetPos;

            int dPos = targetPos - startPos;

            parajl.startPos = startPos;
            
            // Computed for positive motion and mirrored about startPos by sign in execute.
            if (dPos < 0)
            {
                parajl.dltPos = -dPos;
                parajl.sign = -1;
            }
            else
            {
                parajl.dltPos = dPos;
                parajl.sign = 1;
            }

            // do not move if profile is to short (no motion required)
            if (parajl.dltPos < PROFILEPOSMNG_COUNTS_NO_MOTION)
            {
                parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_FINISHED;                       // switch directly to finished state
                return DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO;
            }

            long njacc, njdec, nacc, ndec, spQ;

            int pamUsec = 1000000 / parajl.frequency;
            // One sample in 2^30-scaled seconds, and pamUsec one sample in microseconds.
            parajl.timeDltusMod = PROFILEPOSMNG_TIME_MULT / parajl.frequency;

            // At most two passes; a third returns no solution.
            whileCounter = 0;
            do
            {
                retry = false;

                // acc and jrk0 get the sign of the acceleration change, dec the sign of the
                // deceleration change and jrk6 the opposite, so segment 6 ramps the braking
                // acceleration back to zero.
                if (parajl.vs > parajl.vp)
                {
                    parajl.acc = -profileAcc;
                    parajl.jrk0 = -profileJerk;
                }
                else
                {
                    parajl.acc = profileAcc;
                    parajl.jrk0 = profileJerk;
                }

                if (parajl.ve < parajl.vp)
                {
                    parajl.dec = -profileDec;
                    parajl.jrk6 = profileJerk;
                }
                else
                {
                    parajl.dec = profileDec;
                    parajl.jrk6 = -profileJerk;
                }

                // njacc is the time in µs to ramp from zero to acc at jerk jrk0, njdec the same
                // for dec. The two ramps together add acc·njacc of velocity, so nacc is what
                // remains at constant acc. Example: vs 0, vp 1000, acc 10000, jerk 10^6: njacc
                // 10000 µs, nacc 100000 - 10000 = 90000 µs.
                njacc = 1000000L * parajl.acc / parajl.jrk0;                // p-s
                njdec = 1000000L * parajl.dec / -parajl.jrk6;               // p-s
                nacc = 1000000 * ((long)parajl.vp - (long)parajl.vs) / (long)parajl.acc - njacc;    // p-s
                // When the ramps alone overshoot, acc drops to sqrt(|vp - vs|·jerk) and the two
                // ramps meet with no constant part. Example: jerk 50000 gives nacc = 100000 -
                // 200000 < 0, acc becomes sqrt(1000·50000) = 7071 and njacc 141420 µs.
                if (nacc < 0)
                {
                    parajl.acc = MATHUTILS_squareRootRoundedLong((parajl.vp - parajl.vs) * parajl.jrk0);

                    // The root is a magnitude, so the sign is put back.
                    if (parajl.vs > parajl.vp)
                    {
                        parajl.acc *= -1;
                    }
                    nacc = 0;
                    njacc = 1000000L * parajl.acc / parajl.jrk0;                // p-s
                }

                ndec = 1000000L * (parajl.ve - parajl.vp) / (long)parajl.dec - njdec;           // p-s

                // Same limit for braking: dec becomes sqrt((ve - vp)·-jrk6) with its sign restored
                // and no constant-deceleration part.
                if (ndec < 0)
                {

                    parajl.dec = MATHUTILS_squareRootRoundedLong((parajl.ve - parajl.vp) * -parajl.jrk6);

                    if (parajl.ve < parajl.vp)
                    {
                        parajl.dec *= -1;
                    }
                    ndec = 0;
                    njdec = 1000000L * parajl.dec / -parajl.jrk6;              // p-s
                }

                // Each phase covers its mean velocity times its duration, giving (vp² -
                // vs²)/(2·acc) + (vp + vs)·acc/(2·jrk0) for acceleration and the matching terms
                // for braking.
                long vpVpAcc = (long)parajl.vp * (long)parajl.vp / (2L * parajl.acc);
                long vpVpDec = (long)parajl.vp * (long)parajl.vp / (2L * parajl.dec);
                long vpAccJrk0 = (long)parajl.vp * (long)parajl.acc / (2L * parajl.jrk0);
                long vpDecJrk6 = (long)parajl.vp * (long)parajl.dec / (2L * parajl.jrk6);

                // ah holds the terms that depend only on vs and ve, so spQ is a quadratic in vp
                // for the short-move case below.
                long ah = (long)parajl.acc * (long)parajl.vs / (2L * parajl.jrk0) -
                    (long)parajl.vs * (long)parajl.vs / (2L * parajl.acc) -
                    (long)parajl.dec * (long)parajl.ve / (2L * parajl.jrk6) +
                    (long)parajl.ve * (long)parajl.ve / (2L * parajl.dec);

                // Cruise distance. Example: vs = ve = 0, vp 1000, acc 10000, dec -10000, jerks
                // ±10^6, dltPos 2000: 2000 - 50 - 50 - 5 - 5 = 1890.
                spQ = parajl.dltPos - vpVpAcc + vpVpDec - vpAccJrk0 + vpDecJrk6 - ah;

                // spQ = 0 becomes vp² + 2·r1·vp + r2·dd = 0 with dd = acc·dec/(dec - acc); the
                // larger root -r1 + sqrt(r1² - r2·dd) is the new vp.
                if (spQ < 0)    // in a triangular profile
                {
                    int r0 = parajl.dec - parajl.acc;
                
                    if (r0 != 0)
                    {
                        long dd = ((long)parajl.acc * (long)parajl.dec) / r0;

                        long r1 = dd * parajl.acc / parajl.jrk0 -
                            dd * parajl.dec / parajl.jrk6;

                        // Halving gives the coefficient in the -r1 ± root form.
                        r1 >>= 1;

                        long r2 = 2L * (ah - parajl.dltPos);
                    
                        long tmpResult = r1 * r1 - r2 * dd; 
                    
                        // Unlike the trapezoidal profile there is no fallback rate: a negative
                        // discriminant or acc equal to dec ends with no solution.
                        if (tmpResult >= 0)
                        {
                            newVP = (int)(-r1 + MATHUTILS_squareRootRoundedLong(tmpResult));

                            // vp only decreases; the next pass recomputes acc, dec and ramp times
                            // from the original limits with it.
                            if (newVP < parajl.vp)
                            {
                                parajl.vp = newVP;
                                retry = true;
                            }
                        }
                        else
                        {
                            return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_NO_SOLUTION;
                        }
                    }
                    else
                    {
                        return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_NO_SOLUTION;
                    }
                }
                
                whileCounter++;
                if (whileCounter > 2)
                {
                    return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_NO_SOLUTION;
                }

            }
            while (retry);
                
            // Microseconds become samples by integer division, so each segment is rounded down to
            // whole samples.
            parajl.njacc = njacc / pamUsec;
            parajl.njdec = njdec / pamUsec;
            parajl.nacc = nacc / pamUsec;
            parajl.ndec = ndec / pamUsec;
            // Cruise samples; 1890·10^6/(1000·125) = 15120 in the example.
            parajl.nvel = 1000000 * spQ / ((long)parajl.vp * pamUsec);

            // Error if negative for some segment
            if ((parajl.njacc < 0) || (parajl.njdec < 0) || (parajl.nacc < 0) || (parajl.ndec < 0) || (parajl.nvel < 0))
            {
                return DriveErrors.DRIVEERRORS_All.WARNING_PROFILE_POS_NO_SOLUTION;
            }

            // Order: jerk up, constant acceleration, jerk down (njacc again), cruise, jerk,
            // constant deceleration, jerk (njdec again). Example: 80, 800, 880, 16000, 16080,
            // 16800, 16880.
            parajl.nseg[0] = parajl.njacc;
            parajl.nseg[1] = parajl.nseg[0] + parajl.nacc;
            parajl.nseg[2] = parajl.nseg[1] + parajl.njacc;
            parajl.nseg[3] = parajl.nseg[2] + parajl.nvel;
            parajl.nseg[4] = parajl.nseg[3] + parajl.njdec;
            parajl.nseg[5] = parajl.nseg[4] + parajl.ndec;
            parajl.nseg[6] = parajl.nseg[5] + parajl.njdec;

            // Unlike the trapezoidal start, the profile is left IDLE, so motion begins only after
            // execute receives START.
            parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;

            parajl.posAct = 0;
            parajl.velAct = 0;
            parajl.accAct = 0;
            parajl.nAct = 0;

            // -1 matches no segment, so the first RUNNING call loads segment 0.
            parajl.currSeg = -1;

            parajl.t = 0;

            return DriveErrors.DRIVEERRORS_All.ERROR_WARNING_NO;
        }

        //****************************************
        // TRAJACCCONST_execute
        // Constant acceleration profile execution function
        public TRAJECTORY_States TRAJACCCONST_execute(
            int ev,
            bool inPosWindow,
            ref int posCmd,
            ref int vffw,
            ref int accffw)
        {
            // Called once per sample. posCmd is written only by RUNNING and STOPPING samples that
            // evaluate the profile and by the finish step; otherwise it keeps the caller's value.
            // The returned state is the one after this call.
            switch (parac.state)
            {
                // IDLE outputs zero feedforward; START only switches to RUNNING and the first
                // setpoint comes on the next call.
                case TRAJECTORY_States.TRAJECTORY_STATE_IDLE:
                    vffw = 0;
                    accffw = 0;

                    // break only is no start event came - start event is prior Idle
                    if (ev != (int)TRAJECTORY_Events.TRAJECTORY_EVENT_START)
                    {
                        break;
                    }

                    parac.state = TRAJECTORY_States.TRAJECTORY_STATE_RUNNING;
                    ev = (int)TRAJECTORY_Events.TRAJECTORY_EVENT_NO;
                    break;

                case TRAJECTORY_States.TRAJECTORY_STATE_RUNNING:

                    // STOP takes the current velocity and position as the base of a braking
                    // polynomial at the full deceleration magnitude and restarts its clock; no
                    // setpoint is written on this call.
                    if (ev == (int)TRAJECTORY_Events.TRAJECTORY_EVENT_STOP)
                    {
                        parac.state = TRAJECTORY_States.TRAJECTORY_STATE_STOPPING;
                        parac.a0 = -Math.Abs(parac.dec);
                        parac.v0 = parac.velAct;
                        parac.p0 = parac.posAct;
                        parac.t = 0;
                        ev = (int)TRAJECTORY_Events.TRAJECTORY_EVENT_NO;
                    }
                    else
                    {
                        // t advances first, and a segment switch resets it to one period, so each
                        // sample is evaluated at the end of its period.
                        parac.t += parac.timeDltusMod;

                        // The segment is picked by comparing nAct with the cumulative boundaries;
                        // base values load only when the segment changes.
                        if (parac.nAct < parac.nseg[0])   // acceleration
                        {
                            if (parac.currSeg != 0)
                            {
                                parac.a0 = parac.acc;
                                parac.v0 = parac.vs;
                                // Positions are relative to startPos, so acceleration starts at 0.
                                parac.p0 = 0;

                                parac.t = parac.timeDltusMod;

                                parac.currSeg = 0;
                            }
                        }
                        else if (parac.nAct < parac.nseg[1])  // flat top
                        {
                            if (parac.currSeg != 1)
                            {
                                parac.a0 = 0;
                                // Cruise starts at exactly vp from the position reached, absorbing
                                // rounding of the acceleration segment.
                                parac.v0 = parac.vp;
                                parac.p0 = parac.posAct;

                                parac.t = parac.timeDltusMod;

                                parac.currSeg = 1;
                            }
                        }
                        else if (parac.nAct < parac.nseg[2])  // deceleration
                        {
                            if (parac.currSeg != 2)
                            {
                                // dec carries its sign, so a normal braking segment has negative
                                // a0.
                                parac.a0 = parac.dec;
                                parac.v0 = parac.vp;
                                parac.p0 = parac.posAct;

                                parac.t = parac.timeDltusMod;
                                parac.currSeg = 2;
                            }
                        }
                        else // finish
                        {
                            // nothing is done in next time bin, because state is changed
                            // does not need to be pre-calculated

                            if (parac.sign > 0)
                            {
                                // The last setpoint is the exact target and not the evaluated
                                // polynomial, so segment rounding does not remain in the final
                                // position.
                                posCmd = parac.startPos + parac.dltPos;
                            }
                            else
                            {
                                posCmd = parac.startPos - parac.dltPos;
                            }

                            vffw = 0;
                            accffw = 0;

                            // Returning here skips the evaluation and the nAct increment below.
                            parac.state = TRAJECTORY_States.TRAJECTORY_STATE_WAITING_FOR_IN_POSITION;
                            return parac.state;
                        }

                        // calculate values for next time bin

                        int t0 = (int)(((long)parac.v0 * parac.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        
                        // Fixed-point p0 + v0·t + a0·t²/2 and v0 + a0·t, each product shifted down
                        // 30 bits. Example: first acceleration sample at 8000 Hz, t = 134217, a0 =
                        // 10000: t1 = 1 cnt/s, t2 = 0, posAct stays 0.
                        int t1 = (int)(((long)parac.a0 * parac.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t2 = (int)(((long)t1 * parac.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);

                        parac.posAct = parac.p0 + t0 + (t2 >> 1);
                        parac.velAct = parac.v0 + t1;
                        parac.accAct = parac.a0;

                        // re-shaping reference signals to x and y axis.
                        
                        if (parac.sign > 0)
                        {
                            // For sign -1 the position is mirrored about startPos and both
                            // feedforwards are negated.
                            posCmd = parac.startPos + parac.posAct;
                            vffw = parac.velAct;
                            accffw = parac.accAct;
                        }
                        else
                        {
                            posCmd = parac.startPos - parac.posAct;
                            vffw = -parac.velAct;
                            accffw = -parac.accAct;
                        }

                        // Counts the emitted sample; it selects the segment on the next call.
                        parac.nAct++;
                    }
                    break;

                case TRAJECTORY_States.TRAJECTORY_STATE_STOPPING:

                    // No segment switch happens while stopping. a0, v0 and p0 are set at the stop
                    // to decelerate from the last sample, and the polynomial runs on with growing t.
                    // Finished comes when velAct is zero or below, without the in-position wait.
                    parac.t += parac.timeDltusMod;
                    // change nothing since position calculated from time
                    // until velocity is zero

                    if (parac.velAct <= 0)
                    {
                        // posCmd is not written here, so the last braking setpoint stays in place.
                        vffw = 0;
                        accffw = 0;
                        parac.state = TRAJECTORY_States.TRAJECTORY_STATE_FINISHED;
                    }
                    else
                    {
                        // calculate values for next time bin

                        int t0 = (int)(((long)parac.v0 * parac.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        // Same evaluation as in RUNNING, from the base set when STOP arrived.
                        int t1 = (int)(((long)parac.a0 * parac.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t2 = (int)(((long)t1 * parac.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);

                        parac.posAct = parac.p0 + t0 + (t2 >> 1);
                        parac.velAct = parac.v0 + t1;
                        parac.accAct = parac.a0;
                        // re-shaping reference signals to x and y axis.

                        if (parac.sign > 0)
                        {
                            posCmd = parac.startPos + parac.posAct;
                            vffw = parac.velAct;
                            accffw = parac.accAct;
                        }
                        else
                        {
                            posCmd = parac.startPos - parac.posAct;
                            vffw = -parac.velAct;
                            accffw = -parac.accAct;
                        }

                        parac.nAct++;
                    }
                    break;

                case TRAJECTORY_States.TRAJECTORY_STATE_WAITING_FOR_IN_POSITION:

                    // Report to control task that in-position flag should be active
                    // Wait for event
                    if (inPosWindow)
                    {
                        // No outputs are written while waiting; the state holds until the caller
                        // reports inPosWindow.
                        parac.state = TRAJECTORY_States.TRAJECTORY_STATE_FINISHED;
                    }
                    break;

                case TRAJECTORY_States.TRAJECTORY_STATE_FINISHED:
                    // jump back to idle (do not combine with "waiting for in position" state)
                    parac.state = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;
                    break;
            }

            // A caller sees FINISHED only on the call that reached it and IDLE on the next one.
            return parac.state;
        }
              
        //****************************************
        // TRAJJERKLIMITED_execute
        // Jerk limited profile execution function
        public TRAJECTORY_States TRAJJERKLIMITED_execute(
            int ev,
            bool inPosWindow,
            ref int posCmd,
            ref int vffw,
            ref int accffw)
        {
            // Same state machine as TRAJACCCONST_execute over seven segments, with a cubic jerk
            // term in the evaluation.
            switch (parajl.state)
            {
                // Zero feedforward; START only switches to RUNNING, the first setpoint follows on
                // the next call.
                case TRAJECTORY_States.TRAJECTORY_STATE_IDLE:
                    vffw = 0;
                    accffw = 0;

                    // break only is no start event came - start event is prior TRAJECTORY_STATE_RUNNING
                    if (ev != (int)TRAJECTORY_Events.TRAJECTORY_EVENT_START)
                    {
                        break;
                    }

                    parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_RUNNING;
                    ev = (int)TRAJECTORY_Events.TRAJECTORY_EVENT_NO;
                    break;

                case TRAJECTORY_States.TRAJECTORY_STATE_RUNNING:


                    // On STOP only the state changes: j0, a0, v0, p0 and t of the current segment
                    // are kept, so STOPPING keeps evaluating that segment's polynomial with
                    // growing t until velAct is zero or below.
                    if (ev == (int)TRAJECTORY_Events.TRAJECTORY_EVENT_STOP)
                    {
                        parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_STOPPING;
                        ev = (int)TRAJECTORY_Events.TRAJECTORY_EVENT_NO;
                    }
                    else
                    {
                        parajl.t += parajl.timeDltusMod;

                        // Each switch loads jerk, acceleration, velocity and position at segment
                        // start, taking v0 and p0 from the last evaluated sample where they are
                        // not fixed values.
                        if (parajl.nAct < parajl.nseg[0])   // +jrk0
                        {
                            if (parajl.currSeg != 0)
                            {
                                // Acceleration rises from zero with jrk0, from vs and relative
                                // position 0.
                                parajl.j0 = parajl.jrk0;
                                parajl.a0 = 0;
                                parajl.v0 = parajl.vs;
                                parajl.p0 = 0;
                                parajl.t = parajl.timeDltusMod;

                                parajl.currSeg = 0;
                            }
                        }
                        else if (parajl.nAct < parajl.nseg[1])   // +acc
                        {
                            if (parajl.currSeg != 1)
                            {
                                parajl.j0 = 0;
                                parajl.a0 = parajl.acc;
                                parajl.v0 = parajl.velAct;
                                parajl.p0 = parajl.posAct;

                                parajl.t = parajl.timeDltusMod;
                                parajl.currSeg = 1;
                            }
                        }
                        else if (parajl.nAct < parajl.nseg[2])  // -jrk0
                        {
                            if (parajl.currSeg != 2)
                            {
                                // Acceleration falls back from acc with the opposite jerk.
                                parajl.j0 = -parajl.jrk0;
                                parajl.a0 = parajl.acc;
                                parajl.v0 = parajl.velAct;
                                parajl.p0 = parajl.posAct;

                                parajl.t = parajl.timeDltusMod;
                                parajl.currSeg = 2;
                            }
                        }
                        else if (parajl.nAct < parajl.nseg[3])  // +0
                        {
                            if (parajl.currSeg != 3)
                            {
                                parajl.j0 = 0;
                                parajl.a0 = 0;
                                // Cruise holds vp with zero jerk and acceleration.
                                parajl.v0 = parajl.vp;
                                parajl.p0 = parajl.posAct;

                                parajl.t = parajl.timeDltusMod;
                                parajl.currSeg = 3;
                            }
                        }
                        else if (parajl.nAct < parajl.nseg[4])  // -jrk6
                        {
                            if (parajl.currSeg != 4)
                            {
                                // Braking starts with jerk -jrk6, which with jrk6 positive drives
                                // acceleration negative.
                                parajl.j0 = -parajl.jrk6;
                                parajl.a0 = 0;
                                parajl.v0 = parajl.vp;
                                parajl.p0 = parajl.posAct;

                                parajl.t = parajl.timeDltusMod;
                                parajl.currSeg = 4;
                            }
                        }
                        else if (parajl.nAct < parajl.nseg[5])  // +dec
                        {
                            if (parajl.currSeg != 5)
                            {
                                parajl.j0 = 0;
                                parajl.a0 = parajl.dec;
                                parajl.v0 = parajl.velAct;
                                parajl.p0 = parajl.posAct;

                                parajl.t = parajl.timeDltusMod;
                                parajl.currSeg = 5;
                            }
                        }
                        else if (parajl.nAct < parajl.nseg[6])  // +jrk6
                        {
                            if (parajl.currSeg != 6)
                            {
                                // The last ramp uses jrk6 to bring acceleration from dec back
                                // toward zero.
                                parajl.j0 = parajl.jrk6;
                                parajl.a0 = parajl.dec;
                                parajl.v0 = parajl.velAct;
                                parajl.p0 = parajl.posAct;

                                parajl.t = parajl.timeDltusMod;
                                parajl.currSeg = 6;
                            }
                        }
                        else // finish
                        {
                            // nothing is done in next time bin, because state is changed
                            // does not need to be pre-calculated

                            if (parajl.sign > 0)
                            {
                                // Exact target as last setpoint, so segment rounding does not
                                // remain.
                                posCmd = parajl.startPos + parajl.dltPos;
                            }
                            else
                            {
                                posCmd = parajl.startPos - parajl.dltPos;
                            }

                            vffw = 0;
                            accffw = 0;

                            // Returning here skips the evaluation and the nAct increment below.
                            parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_WAITING_FOR_IN_POSITION;
                            return parajl.state;
                        }

                        // calculate values for next time bin

                        int t0 = (int)(((long)parajl.v0 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        
                        // t3, t4 and t5 are j0·t, j0·t² and j0·t³ built by repeated multiply and
                        // shift; they add j0·t³/6 to position, j0·t²/2 to velocity and j0·t to
                        // acceleration. Example: jrk0 10^6 at t = 134217 gives t3 = 124 and t4 =
                        // 0.
                        int t1 = (int)(((long)parajl.a0 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t2 = (int)(((long)t1 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);

                        int t3 = (int)((parajl.j0 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t4 = (int)(((long)t3 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t5 = (int)(((long)t4 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);

                        // t5 / 6 truncates toward zero while the >> 1 terms round toward minus
                        // infinity, so negative terms can differ by one count.
                        parajl.posAct = parajl.p0 + t0 + (t2 >> 1) + t5 / 6;
                        parajl.velAct = parajl.v0 + t1 + (t4 >> 1);
                        parajl.accAct = parajl.a0 + t3;

                        // re-shaping reference signals to x and y axis.

                        if (parajl.sign > 0)
                        {
                            // For sign -1 the position is mirrored about startPos and both
                            // feedforwards are negated.
                            posCmd = parajl.startPos + parajl.posAct;
                            vffw = parajl.velAct;
                            accffw = parajl.accAct;
                        }
                        else
                        {
                            posCmd = parajl.startPos - parajl.posAct;
                            vffw = -parajl.velAct;
                            accffw = -parajl.accAct;
                        }

                        parajl.nAct++;
                    }
                    break;

                case TRAJECTORY_States.TRAJECTORY_STATE_STOPPING:

                    // Evaluation continues from the segment base that was active when STOP
                    // arrived.
                    parajl.t += parajl.timeDltusMod;

                    // change nothing since position calculated from time
                    // until velocity is zero

                    if (parajl.velAct <= 0)
                    {
                        // posCmd is not written here, so the last setpoint stays in place.
                        vffw = 0;
                        accffw = 0;
                        parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_FINISHED;
                    }
                    else
                    {
                        // calculate values for next time bin

                        int t0 = (int)(((long)parajl.v0 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        
                        // Same cubic evaluation as in RUNNING.
                        int t1 = (int)(((long)parajl.a0 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t2 = (int)(((long)t1 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);

                        int t3 = (int)((parajl.j0 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t4 = (int)(((long)t3 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);
                        int t5 = (int)(((long)t4 * parajl.t) >> PROFILEPOSMNG_TIME_SHIFT_DOWN);

                        parajl.posAct = parajl.p0 + t0 + (t2 >> 1) + t5 / 6;
                        parajl.velAct = parajl.v0 + t1 + (t4 >> 1);
                        parajl.accAct = parajl.a0 + t3;

                        // re-shaping reference signals to x and y axis.

                        if (parajl.sign > 0)
                        {
                            posCmd = parajl.startPos + parajl.posAct;
                            vffw = parajl.velAct;
                            accffw = parajl.accAct;
                        }
                        else
                        {
                            posCmd = parajl.startPos - parajl.posAct;
                            vffw = -parajl.velAct;
                            accffw = -parajl.accAct;
                        }

                        parajl.nAct++;
                    }
                    break;
                case TRAJECTORY_States.TRAJECTORY_STATE_WAITING_FOR_IN_POSITION:

                    // Report to control task that in-position flag should be active
                    // Wait for event
                    if (inPosWindow)
                    {
                        // No outputs are written while waiting; the state holds until the caller
                        // reports inPosWindow.
                        parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_FINISHED;
                    }
                    break;

                // A caller sees FINISHED only on the call that reached it.
                case TRAJECTORY_States.TRAJECTORY_STATE_FINISHED:
                    // jump back to idle (do not combine with "waiting for in position" state)

                    parajl.state = TRAJECTORY_States.TRAJECTORY_STATE_IDLE;
                    break;
            }
            return parajl.state;
        }

        /// <summary>
        /// Integer square root rounded to nearest, by the bit-by-bit method: each pass tests the
        /// next lower bit of the root and keeps it if the remainder allows. Input 0 returns 0.
        /// </summary>
        private int MATHUTILS_squareRootRoundedLong(long input)
        {
            Int64 rem = input;
            Int64 root = 0;
            // 2^62, the highest power of four in a positive Int64; it is shifted down to the
            // highest power of four not above the input.
            Int64 mask = 4611686018427387904;

            while (mask > rem)
            {
                mask >>= 2;
            }

            // After this loop root is floor(sqrt(input)) and rem is input - root².
            while (mask != 0)
            {
                if (rem >= (root + mask))
                {
                    rem -= root + mask;
                    root += 2 * mask;
                }

                root >>= 1;
                mask >>= 2;
            }

            // The root lies above root + 0.5 exactly when input > root² + root, i.e. rem > root.
            // Example: 600000 gives 774 with rem 924, rounded to 775; 50000000 gives 7071 with rem
            // 959 and stays 7071.
            if (rem > root)
            {
                root++;
            }

            return (int)root;
        }
    }
}
