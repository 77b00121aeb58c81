using System;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;

namespace MotionControlInterface
{
    /// <summary>
    /// Sends a file to the drive through an update data object (firmware 0x3B05, motor database
    /// 0x3B08) and its control record (0x3B06 / 0x3B09: sub 1 command, sub 2 size, sub 3 state),
    /// one block per answered state request, and follows the drive's update state.
    /// </summary>
    public class DriveUpdateTransfer
    {
        /// <summary>
        /// Blocks of 400 bytes: DriverADS sizes its write stream for these keys to 400 bytes.
        /// </summary>
        public const int BLOCK_SIZE = 400;
        public const int STATE_IDLE = 0;          // no update running (aborted)
        public const int STATE_RECEIVING = 1;     // command 1 received, data expected
        public const int STATE_COMPLETE = 2;      // the announced size has arrived

        private CommInterface commDriver;
        private DriveParameter drvParam;
        private int dataKey;
        private int controlKey;
        private byte[] data = new byte[0];

        /// <summary>Bytes handed to the driver so far.</summary>
        public int Sent;
        /// <summary>Last update state read from the drive; -1 until a reply arrives.</summary>
        public volatile int State = -1;
        private volatile bool replyPending;

        public DriveUpdateTransfer(CommInterface dr, DriveParameter dp, int dataKey, int controlKey)
        {
            commDriver = dr;
            drvParam = dp;
            this.dataKey = dataKey;
            this.controlKey = controlKey;
        }

        public int Size { get { return data.Length; } }

        public bool Finished { get { return Sent == data.Length && State == STATE_COMPLETE; } }

        public bool Aborted { get { return State == STATE_IDLE; } }

        /// <summary>
        /// Announces the size and sends command 1 (start).
        /// </summary>
        public void Start(byte[] file)
        {
            data = file;
            Sent = 0;
            State = -1;
            replyPending = false;
            int id = drvParam.getCANopenSDOID(0);
            commDriver.write(id, 0x22, controlKey + 2, data.Length);
            commDriver.write(id, 0x22, controlKey + 1, 1);
        }

        /// <summary>
        /// Sends the next block (if any) and asks for the update state, once the previous request
        /// has been answered: the driver's queue does not grow and Sent follows the drive.
        /// </summary>
        public void Tick()
        {
            if (replyPending)
            {
                return;
            }
            replyPending = true;
            int id = drvParam.getCANopenSDOID(0);
            if (Sent < data.Length)
            {
                byte[] block = new byte[Math.Min(BLOCK_SIZE, data.Length - Sent)];
                Array.Copy(data, Sent, block, 0, block.Length);
                commDriver.write(id, 0x21, dataKey, block);
                Sent += block.Length;
            }
            commDriver.write(id, 0x40, controlKey + 3, 0);
        }

        public void Receive(CommMessage msg)
        {
            if (msg.key == controlKey + 3)
            {
                State = msg.data;
                replyPending = false;
            }
        }

        /// <summary>
        /// The text for the drive's update state.
        /// </summary>
        public string StateText()
        {
            switch (State)
            {
                case STATE_IDLE:
                    return GlobalResources.LocalizedText.LocalizedText.Txt_Update_State_Aborted;
                case STATE_RECEIVING:
                    return GlobalResources.LocalizedText.LocalizedText.Txt_Update_State_Receiving;
                case STATE_COMPLETE:
                    return GlobalResources.LocalizedText.LocalizedText.Txt_Update_State_Complete;
                default:
                    return "";
            }
        }
    }
}
