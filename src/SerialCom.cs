/*
 * Bridges a CANopen-style drive interface onto a line-based ASCII serial protocol. The write
 * overloads run on caller threads. They format PDO frames and SDO requests as text lines with a
 * two-hex-digit checksum and push them onto a queue. One background thread, started by connect,
 * drains that queue. It holds back further sends while an upload request awaits its reply, reads
 * "su" reply lines (for some keys also a following binary block), and hands each decoded
 * CommMessage to every registered listener. replyPending, waitReply and the reply-time ring are
 * shared between that thread and getCommStatus, which reports the link as down once enough upload
 * requests go unanswered. Writes are dropped unless connect has succeeded, and close only signals
 * the thread, which then disconnects the port itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.driver.can;
using MotionControlInterface.driver;
using MotionControlInterface.utils.canopen;
using System.IO;

namespace MotionControlInterface
{
    /// <summary>
    /// Used from two sides: caller threads call the write and status methods while the "SerialCom"
    /// thread runs run(), and the fields below are shared between them.
    /// </summary>
    public class SerialCom : CommInterface
    {
        /// <summary>
        /// Count of unanswered upload requests at which getCommStatus reports failure; setTimeout
        /// replaces it, and run forces replyPending up to it when the port disappears.
        /// </summary>
        private int NO_REPLY_DISCONNECTED = 10;             // detect missing serial reply

        /// <summary>
        /// Milliseconds used twice in run: how long to wait for an upload reply before sending
        /// again, and the longest gap without new bytes while a data block is arriving.
        /// </summary>
        private const int RX_TIMEOUT = 1000;
        /// <summary>
        /// Also the amount the reply timeout grows per idle pass, so exceeding RX_TIMEOUT takes 201
        /// passes (1005 ms).
        /// </summary>
        private const int WAIT_TIME_MS = 5;         // wait xx ms between tx messages
 
        /// <summary>
        /// Parallel to COM_BAUDRATE_NAMES: entry i of each describes the same rate, and the name
        /// text is what connect expects after the '_'.
        /// </summary>
        public static int[] COM_BAUDRATES = { 9600, 19200, 38400, 57600, 115200 };
        public static String[] COM_BAUDRATE_NAMES = { "9600", "19200", "38400", "57600", "115200" };

        /// <summary>
        /// Listeners are called in registration order on the receive thread, not on the thread that
        /// registered them.
        /// </summary>
        private ThreadSafeList<CANListenerItf> msgListenerList = new ThreadSafeList<CANListenerItf>();
        private System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();

        /// <summary>
        /// Filled by the write methods and emptied only by run, one buffer per pass, so buffers go
        /// out in push order.
        /// </summary>
        private ThreadSafeQueue<byte[]> transmitMsgQueue = new ThreadSafeQueue<byte[]>();

        // reply status for send messages to devices
        private int replyPending = 0;
        /// <summary>
        /// Ring of the last ten reply times in ms, written at replyTimeCnt (0..9); slots never
        /// filled stay 0 and still count in the average.
        /// </summary>
        private long[] replyTime = new long[10];
        private int replyTimeCnt = 0;

        /// <summary>
        /// True from sending an upload request until a reply or RX_TIMEOUT; while set, run sends
        /// nothing more.
        /// </summary>
        private bool waitReply = false;

        private bool running = false;
        /// <summary>
        /// Milliseconds spent waiting for the current reply, counted only in passes where no line
        /// was read.
        /// </summary>
        private int timeout = 0;

        private const string LOGFILE = "LogSerialCom.dat";

        /// <summary>
        /// Only its CANopenID is read, to compute the four PDO ids the first write overload
        /// accepts.
        /// </summary>
        private DriveParameter driveParameter;              // drive parameter for CANopen node-ID
        private char[] seps;

        // devices
        private SerialPort serialPort = new SerialPort();
        /// <summary>
        /// Started on every transmit but cleared only by Reset after a reply, so a recorded reply
        /// time runs from the first send after the previous reply.
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();

        // received command
        private CommMessage commMsg;            // received buffer

        private LogFile logFile;        // log file object

        /// <summary>
        /// Captured right after Open because SafeDisconnect needs this stream object to stop its
        /// event loop before closing it.
        /// </summary>
        private System.IO.Stream internalBaseStream;

        // Constructor
        public SerialCom(DriveParameter drvParam)
        {
            driveParameter = drvParam;
            // Split characters used only to log transmitted lines, whose fields are
            // space-separated and which end with '\n'.
            seps = new char[] { ' ', '\n' };
        }

        #region CommInterfaceImpl

        /// <summary>
        /// Expects "&lt;port&gt;_&lt;baud&gt;"; e.g. "COM3_115200" opens COM3 at 115200 baud. Any
        /// other number of '_' parts returns OPEN_ERROR without touching the port. A non-numeric
        /// baud or a failing Open throws and becomes OPEN_ERROR with the exception text.
        /// </summary>
        public CommPortState connect(String connection, bool logCommunication, ref string errorMessage)
        {

            // connect serial
            try
            {

                // split connection string into components
                string[] split = connection.Split('_');
                if (split.Length == 2)
                {
                    // serialport
                    SerialPortFixer.Execute(split[0]);
 
                    serialPort.PortName = split[0];
                    serialPort.BaudRate = Convert.ToInt32(split[1]);
                    serialPort.ReadBufferSize = 8000;
                    serialPort.WriteBufferSize = 200000;
                    // Bounds the ReadTo in run to 100 ms; on a timeout run logs the exception and
                    // treats the line as empty.
                    serialPort.ReadTimeout = 100;
                    serialPort.Open();

                    if (serialPort.IsOpen)
                    {
                        this.internalBaseStream = this.serialPort.BaseStream;
                    
                        // Zeroed before the thread starts so it begins with no unanswered requests
                        // counted.
                        this.replyPending = 0;
                        this.logFile = new LogFile(LOGFILE, logCommunication, true);
                        // Must be true before the thread starts, since run leaves its loop as soon
                        // as it reads false.
                        this.running = true;
                        Thread thr = new Thread(new ThreadStart(run));
                        thr.Name = "SerialCom";
                        thr.Priority = ThreadPriority.AboveNormal;
                        thr.Start();
                    }
                }
                else
                {
                    // error wrong connection format
                    errorMessage = "wrong connection data format";
                    return CommPortState.OPEN_ERROR;
                }

            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return CommPortState.OPEN_ERROR;
            }

            return CommPortState.OPEN_SUCCESS;
        }

        /// <summary>
        /// Only clears flags. The worker thread sees running false, leaves its loop and disconnects
        /// the port itself, and the 100 ms sleep gives it time to finish its current pass.
        /// </summary>
        public void close()
        {
            if (this.logFile != null)
            {
                this.logFile.close();
            }

            replyPending = 0;
            waitReply = false;
            running = false;
            System.Threading.Thread.Sleep(100);
        }

        public void registerListener(CANListenerItf l)
        {
            this.msgListenerList.add(l);
        }

        /// <summary>
        /// Runs each listener synchronously on the receive thread, so a slow listener delays
        /// reading the next reply.
        /// </summary>
        private void notifyListener(CommMessage msg)
        {
            for (int i = 0; i < this.msgListenerList.size(); i++)
            {
                this.msgListenerList.get(i).receiveMessage(msg);
            }
        }

        /// <summary>
        /// Turns a receive-PDO frame for this drive's node into a text line; ids other than the
        /// four receive PDOs of driveParameter.CANopenID are ignored. Bytes are read little-endian,
        /// e.g. msg[0]=0x34, msg[1]=0x12 gives pdo1 0x1234, printed as 00001234. Fields a PDO does
        /// not fill stay 0 and are still printed, so every line carries three eight-digit fields.
        /// </summary>
        public void write(int id, int len, byte[] msg)
        {
            String msgTmp = String.Empty;
            String strFormat = String.Empty;

            int pdo1 = 0;
            int pdo2 = 0;
            int pdo3 = 0;

            // Computed on every call, so a changed CANopenID applies from the next write.
            int ID_PDO0 = PDOManager.getCANopenReceivePDOID(0, driveParameter.CANopenID, true);
            int ID_PDO1 = PDOManager.getCANopenReceivePDOID(1, driveParameter.CANopenID, true);
            int ID_PDO2 = PDOManager.getCANopenReceivePDOID(2, driveParameter.CANopenID, true);
            int ID_PDO3 = PDOManager.getCANopenReceivePDOID(3, driveParameter.CANopenID, true);

            if (id == ID_PDO0)
            {
                // msg needs at least 2 bytes here, 8 for PDO1 and 6 for PDO2 and PDO3; shorter
                // arrays throw from indexing, outside the try below.
                pdo1 = (int)msg[0] | ((int)msg[1] <<8);
                strFormat = "pdo0 {0:X8} {1:X8} {2:X8} ";
            }
            else if (id == ID_PDO1)
            {
                pdo1 = (int)msg[0] | ((int)msg[1] << 8);
                pdo2 = (int)msg[2] | ((int)msg[3] << 8) | ((int)msg[4] << 16) | ((int)msg[5] << 24);
                pdo3 = (int)msg[6] | ((int)msg[7] << 8);

                strFormat = "pdo1 {0:X8} {1:X8} {2:X8} ";
            }
            else if (id == ID_PDO2)
            {
                pdo1 = (int)msg[0] | ((int)msg[1] << 8);
                pdo2 = (int)msg[2] | ((int)msg[3] << 8) | ((int)msg[4] << 16) | ((int)msg[5] << 24);
                strFormat = "pdo2 {0:X8} {1:X8} {2:X8} ";
            }
            else if (id == ID_PDO3)
            {
                pdo1 = (int)msg[0] | ((int)msg[1] << 8);
                pdo2 = (int)msg[2] | ((int)msg[3] << 8) | ((int)msg[4] << 16) | ((int)msg[5] << 24);
                strFormat = "pdo3 {0:X8} {1:X8} {2:X8} ";
            }
            else
            {
                // no valid pdo; ignore
                return;             
            }

            msgTmp = string.Format(strFormat, pdo1, pdo2, pdo3);

            byte[] newMsg = this.getFullMessage(msgTmp);

            try
            {
                // Frames written before connect or after close are dropped without notice.
                if (this.running)
                    this.transmitMsgQueue.push(newMsg);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The three expedited downloads all become "sdodn key value" regardless of width, and an
        /// upload request becomes "sdoup key". Any other command leaves the text empty, so a frame
        /// of only the checksum "00" and a newline is queued.
        /// </summary>
        public void write(int id, int command, int key, int val)
        {
            String msgTmp = String.Empty;

            switch (command)
            {
                case ADSCommands.CMD_DOWNLOAD_EXPEDITED:
                case ADSCommands.CMD_DOWNLOAD_EXPEDITED_16BIT:
                case ADSCommands.CMD_DOWNLOAD_EXPEDITED_8BIT:
                    msgTmp = string.Format("sdodn {0:X8} {1:X8} ", key, val);
                    break;

                case ADSCommands.CMD_UPLOAD_REQUEST:
                    msgTmp = string.Format("sdoup {0:X8} ", key);
                    break;
            }

            try
            {
                if (this.running)
                {
                    byte[] newMsg = this.getFullMessage(msgTmp);
                    this.transmitMsgQueue.push(newMsg);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Queues a download header whose value field is the byte count, then the raw bytes as a
        /// separate queue entry, sent without checksum or newline. A download does not set
        /// waitReply, so run sends the block after the header without waiting.
        /// </summary>
        public void write(int id, int command, int key, byte[] values)
        {
            try
            {
                if (this.running)
                {
                    // The count is printed as eight hex digits, e.g. 300 bytes gives 0000012C; a
                    // null array throws here and is only written to the console.
                    String msgTmp = string.Format("sdodn {0:X8} {1:X8} ", key, values.Length);
                    byte[] newMsg = this.getFullMessage(msgTmp);
                
                    this.transmitMsgQueue.push(newMsg);
                    this.transmitMsgQueue.push(values);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// The value is compared with the number of unanswered upload requests, not with a time.
        /// </summary>
        public void setTimeout(int to)
        {
            this.NO_REPLY_DISCONNECTED = to;
        }

        /// <summary>
        /// Returns false when not running, or once replyPending reaches NO_REPLY_DISCONNECTED. The
        /// average always divides by 10, e.g. with only replies of 20 and 30 ms recorded it gives
        /// 50/10 = 5. When not running, state.replyTime and state.replyPending keep their previous
        /// values.
        /// </summary>
        public bool getCommStatus(ref CommBufferState state)
        {
            int sum = 0;

            try
            {
                if (this.running)
                {
                    state.bytesToTransmit = this.serialPort.BytesToWrite;
                    state.bytesToReceive  = this.serialPort.BytesToRead;
                
                    for (int i = 0; i < 10; i++)
                    {
                        sum += (int)this.replyTime[i];
                    }

                    state.replyTime = sum / 10;
                    state.replyPending = this.replyPending;
                }
                else
                {
                    state.bytesToTransmit = 0;
                    state.bytesToReceive = 0;
                    return false;
                }
            }
            catch (System.Exception)
            {
                // A port exception counts as one more missing reply, so repeated failures end in a
                // false result.
                this.replyPending++;               
            }

            bool commOK = true;
            if (this.replyPending >= this.NO_REPLY_DISCONNECTED)
            {
                // Clamped so the count stops at the threshold instead of growing past it.
                this.replyPending = this.NO_REPLY_DISCONNECTED;
                commOK = false;
            }
            return commOK;
        }

        /// <summary>
        /// Discards bytes already handed to the serial driver; buffers still in transmitMsgQueue
        /// stay queued.
        /// </summary>
        public void clearMessageQueue()
        {
            if (this.running)
                this.serialPort.DiscardOutBuffer();
        }

        /// <summary>
        /// No packet count is kept for the serial link: reset does nothing and getPacketCounter
        /// always returns 0.
        /// </summary>
        public void resetPacketCounter()
        {
        }

        public int getPacketCounter()
        {
            return 0;
        }

        #endregion CommInterfaceImpl

        /// <summary>
        /// The character codes are summed into a byte, so the sum wraps modulo 256, and it is
        /// written as two uppercase hex digits followed by '\n'. E.g. "AB" sums 0x41+0x42 = 0x83
        /// and becomes the five bytes 'A','B','8','3','\n'. run checks the same kind of sum on
        /// reply lines.
        /// </summary>
        private byte[] getFullMessage(String msg)
        {
            byte checksum = 0x00;

            for (int i = 0; i < msg.Length; i++)
            {
                checksum += (byte)msg[i];    // add string characters
            }

            // The copy takes msg.Length bytes of the encoded text, which equals its character
            // count for the ASCII text the write methods build.
            byte[] buf = System.Text.Encoding.UTF8.GetBytes(msg);
            byte[] newBuf = new byte[msg.Length + 3];

            for (int i = 0; i < msg.Length; i++)
            {
                newBuf[i] = buf[i];         // copy message to new buffer
            }

            string cks = String.Format("{0:X2}", checksum);
            newBuf[msg.Length + 0] = (byte)cks[0];
            newBuf[msg.Length + 1] = (byte)cks[1];
            newBuf[msg.Length + 2] = (byte)'\n';

            return newBuf;
        }

        /// <summary>
        /// Each pass sends at most one queued buffer (none while waiting for a reply), sleeps
        /// WAIT_TIME_MS, then reads at most one reply line. The loop ends when running turns false
        /// or the port vanishes, and the port is then disconnected here, on this thread.
        /// </summary>
        private void run()
        {
            String[] str;
            String strLine = String.Empty;

            byte checksum = 0x00;
            System.Exception ex;

            while (this.running)
            {
                // TX messages
                if (!this.transmitMsgQueue.empty() && !this.waitReply)
                {
                    byte[] buf = this.transmitMsgQueue.pop();

                    try
                    {
                        serialPort.Write(buf, 0, buf.Length);
                    }
                    catch (System.Exception e1)
                    {
                        ex = e1;
                        Console.WriteLine(ex.Message);
                    }

                    // Decoded only for logging and for spotting uploads: e.g. "sdoup 12345678
                    // CC\n" splits into "sdoup", "12345678", "CC" and "", four parts, so the
                    // second log branch writes the key and the checksum.
                    str = encoding.GetString(buf).Split(seps);

                    this.stopwatch.Start();
                    // Only uploads wait for a reply; downloads and PDO lines are sent one per pass
                    // without waiting.
                    if (str[0].Contains("sdoup"))
                    {
                        this.replyPending++;
                        this.waitReply = true;
                    }

                    // Larger buffers, such as raw download blocks, are sent without a log line.
                    if (buf.Length <= 50)
                    {
                        if (str.Length == 3)
                        {
                            logFile.write("tx   len:" + buf.Length + "   " + str[0] + "   0x" + str[1]);
                        }
                        if (str.Length >= 4)
                        {
                            logFile.write("tx   len:" + buf.Length + "   " + str[0] + "   0x" + str[1] + "   0x" + str[2]);
                        }
                    }
                } 

                // RX messages
                Thread.Sleep(WAIT_TIME_MS);

                // An InvalidOperationException here means the port is closed or gone: replyPending
                // is forced to the threshold so getCommStatus reports failure, and the loop ends.
                // Other errors just skip this pass's receive.
                try 
                {
                    int cntBytesToRead = this.serialPort.BytesToRead;
                }
                catch (System.Exception e1)
                {
                    ex = e1;

                    if (ex is System.InvalidOperationException)
                    {
                        // device disconnected
                        this.replyPending = this.NO_REPLY_DISCONNECTED;
                        break;
                    }
                    else
                       continue;
                }


                // More than two buffered bytes are taken as the start of a line; ReadTo waits up
                // to ReadTimeout for '\n' and returns the text without it.
                if (this.serialPort.BytesToRead > 2)
                {
                    try
                    {
                        strLine = this.serialPort.ReadTo("\n");
                    }
                    catch (System.Exception e1)
                    {
                        ex = e1;
                        Console.WriteLine(ex.Message);
                        strLine = String.Empty;
                    }

                    logFile.write("rx   len:" + strLine.Length + "   " + strLine);

                    // Only lines starting with "su" count as replies; others are logged and
                    // dropped. Any reply clears the whole pending count and the wait, whichever
                    // request it answers.
                    if (strLine.StartsWith("su"))
                    {
                        this.replyPending = 0;

                        stopwatch.Stop();
                        // Store the reply time in the ring and advance the index, wrapping from 9
                        // back to 0.
                        this.replyTime[this.replyTimeCnt] = stopwatch.ElapsedMilliseconds;
                        this.replyTimeCnt += 1;
                        if (this.replyTimeCnt > 9)
                            this.replyTimeCnt = 0;
                        stopwatch.Reset();

                        this.waitReply = false;

                        String[] strSep = strLine.Split(' ');

                        int key = 0;
                        int len = 0;
                        int chksumSerial = 0;
                        checksum = 0x00;

                        try
                        {
                            // Three fields ("su", key, length in hex) carry no checksum and are
                            // accepted as they are.
                            if (strSep.Length == 3)
                            {
                                key = Convert.ToInt32(strSep[1], 16);
                                len = Convert.ToInt32(strSep[2], 16);
                            }
                            else if (strSep.Length == 4)
                            {
                                key = Convert.ToInt32(strSep[1], 16);
                                len = Convert.ToInt32(strSep[2], 16);

                                chksumSerial = Convert.ToInt32(strSep[3], 16);
                                checksum = 0x00;

                                // With eight-digit key and length fields, the first 21 characters
                                // are "su", both fields and the three spaces, i.e. everything
                                // before the checksum field, and their byte sum must match it. A
                                // shorter line throws here and the catch marks it invalid.
                                for (int i = 0; i < 21; i++)
                                {
                                    checksum += (byte)strLine[i];    // add string characters
                                }

                                if (chksumSerial != (int)checksum)
                                {
                                    key = -1;
                                    Console.WriteLine("serial checksum error:" + chksumSerial + " cmp:" + checksum);
                                }
                            }
                            else
                            {
                                key = -1;
                                Console.WriteLine("serial message length error:" + strSep.Length);
                            }
                        }
                        catch
                        {
                            // Any parse error, such as non-hex text, marks the reply invalid, as a
                            // checksum error does.
                            key = -1;
                        }

                        // -1 marks an invalid reply. The listed keys are followed by a binary
                        // block of len bytes, and every other key carries its value in the length
                        // field itself.
                        switch (key)
                        {
                            // objects whose data follows the reply line
                            case 0x00000001:
                            case 0x000003C5:
                            case 0x03B30000:
                            case 0x10080000:
                            case 0x10090000:
                            case 0x100A0000:
                            case 0x10230003:
                            case 0x35090000:
                            case 0x3B000000:
                            case 0x3C020000:
                            case 0x3C050001:
                            case 0x3C050002:
                            case 0x3C050003:
                            case 0x3C050004:
                            case 0x3C050005:
                            case 0x3D020000:
                            case 0x64030000:
                            case 0x64040000:
                            case 0x65030000:

                                // Waits in 20 ms steps until len bytes are buffered. The idle
                                // counter restarts whenever more bytes arrive, so RX_TIMEOUT
                                // limits the gap between bytes, not the total time. With no new
                                // bytes the loop gives up after 51 idle steps (1020 ms).
                                int waited = 0;
                                int received = this.serialPort.BytesToRead;
                                while (len >= 0 && received < len && waited <= RX_TIMEOUT && this.running)
                                {
                                    Thread.Sleep(20);
                                    int available = this.serialPort.BytesToRead;
                                    if (available > received)
                                        waited = 0;
                                    else
                                        waited += 20;
                                    received = available;
                                }

                                // A negative length or a block that did not fully arrive is
                                // reported on the console, and no listener is called.
                                if (len < 0 || received < len)
                                {
                                    Console.WriteLine("serial data length error:" + len);
                                    break;
                                }

                                byte[] b1 = new byte[len];

                                // Read may return fewer bytes than requested, so it repeats until
                                // exactly len bytes are in b1.
                                int readTotal = 0;
                                while (readTotal < len)
                                    readTotal += this.serialPort.Read(b1, readTotal, len - readTotal);
                                this.commMsg = new CommMessage();
                                this.commMsg.id = 0;
                                this.commMsg.command = CANopenCommands.CMD_UPLOAD_REQUEST;
                                // Splits the key, e.g. 0x12340005 gives index 0x1234 and subindex
                                // 0x0005.
                                this.commMsg.index = (key >> 16) & 0xFFFF;
                                this.commMsg.subindex = key & 0xFFFF;
                                this.commMsg.key = key;
                                this.commMsg.bytes = new List<byte>();
                                // AddRange's end is inclusive, so 0..len-1 copies all len bytes;
                                // len 0 copies none.
                                this.commMsg.AddRange(b1, 0, len - 1);
                                this.commMsg.data = len;

                                this.notifyListener(commMsg);
       
                                break;
                            case -1:
                                // handle checksum error (do nothing)
                                break;
                            default:

                                this.commMsg = new CommMessage();
                                this.commMsg.id = 0;
                                this.commMsg.command = CANopenCommands.CMD_UPLOAD_REQUEST;
                                this.commMsg.index = (key >> 16) & 0xFFFF;
                                this.commMsg.subindex = key & 0xFFFF;
                                this.commMsg.key = key;
                                this.commMsg.bytes = new List<byte>();

                                // Packs the value little-endian into four bytes, e.g. 500 (0x1F4)
                                // gives F4 01 00 00; AddRange with end 3 copies all four.
                                byte[] b2 = new byte[4];
                                b2[0] = (byte)len;
                                b2[1] = (byte)(len >> 8);
                                b2[2] = (byte)(len >> 16);
                                b2[3] = (byte)(len >> 24);

                                this.commMsg.AddRange(b2, 0, 3);
                                this.commMsg.data = len;

                                this.notifyListener(commMsg);
                                break;
                        } // switch (key)

                    } // if (strLine.StartsWith("su"))

                } // if serialport > 2
                else
                {
                    // No line in this pass. While waiting, the sleep counts toward RX_TIMEOUT, and
                    // past 1000 ms the wait is dropped so the queue moves on. replyPending stays
                    // raised, counting the missed reply.
                    if (this.waitReply)
                    {
                        this.timeout += WAIT_TIME_MS;
                    }

                    if (this.timeout > RX_TIMEOUT)
                    {
                        this.waitReply = false;
                        this.timeout = 0;
                    }
                }
            }

            // Reached on the worker thread whether the loop ended through close or through a
            // vanished port.
            try
            {
                // try to disconnect serial port
                SafeDisconnect(this.serialPort, this.internalBaseStream);
            }
            catch (System.Exception ex1)
            {
                Debug.WriteLine(ex1.Message + ex1.StackTrace);
            }
        }

        /// <summary>
        /// The names returned are the port part that connect expects before the '_'.
        /// </summary>
        public static String[] getAvailableCOMPorts()
        {
            return SerialPort.GetPortNames();
        }

        /*
		 * Safe serial port disconnect.
		 */
		private static void SafeDisconnect(SerialPort port, System.IO.Stream internalSerialStream)
		{
			// Finalizers are suppressed so the garbage collector will not finalize the port or
			// stream later. Then the event loop is stopped, the stream closed and the port closed,
			// in that order, each step in its own try so one failure does not skip the next.
			GC.SuppressFinalize(port);
			GC.SuppressFinalize(internalSerialStream);

			// Perform workaround loop for .NET SerialPort bug
			ShutdownEventLoopHandler(internalSerialStream);

			try
			{
                Debug.WriteLine("Disposing internal serial stream");
				// Shutdown internal base stream
				internalSerialStream.Close();
			}
			catch (Exception shutdownFailure)
			{
                Debug.WriteLine("Exception in serial stream shutdown of port {0}: {1}", port.PortName, shutdownFailure);
			}

			try
			{
                Debug.WriteLine("Disposing serial port");

				// Close port
				port.Close();
			}
			catch (Exception closeFailure)
			{
                Debug.WriteLine("Exception in port {0} shutdown: {1}", port.PortName, closeFailure);
			}
		}

		/*
		 * Fix base stream to shutdown background loop handler.
		 */
		static void ShutdownEventLoopHandler(System.IO.Stream internalSerialStream)
		{
			// Reads by reflection the private fields eventRunner, endEventLoop,
			// eventLoopEndedSignal and waitCommEventWaitHandle of the stream's runtime type. If
			// any is absent, it only writes a debug message and returns, leaving the loop running.
			try
			{
                Debug.WriteLine("Working around .NET SerialPort class Dispose bug");

				// Find eventLoop object (EventLoopRunner instance) - we have to so we can shut it down or it will crash after disposal is complete!
				FieldInfo eventLoopRunnerField = internalSerialStream.GetType().GetField("eventRunner", BindingFlags.NonPublic | BindingFlags.Instance);
				if (eventLoopRunnerField == null)
				{
                    Debug.WriteLine("Unable to find EventLoopRunner field. SerialPort workaround failure. Application may crash after disposing SerialPort unless .NET 1.1 unhandled exception policy is enabled from the application's config file.");
				}
				else
				{
					// Get runner instance
					object eventLoopRunner = eventLoopRunnerField.GetValue(internalSerialStream);

					// Access internal EndEventLoop bool and set it to true
					Type runnerType = eventLoopRunner.GetType();
					FieldInfo endEventLoopField = runnerType.GetField("endEventLoop", BindingFlags.NonPublic | BindingFlags.Instance);
					FieldInfo eventLoopEndedSignalField = runnerType.GetField("eventLoopEndedSignal", BindingFlags.NonPublic | BindingFlags.Instance);
					FieldInfo waitCommEventWaitHandleField = runnerType.GetField("waitCommEventWaitHandle", BindingFlags.NonPublic | BindingFlags.Instance);

					if (endEventLoopField == null || eventLoopEndedSignalField == null || waitCommEventWaitHandleField == null)
					{
                        Debug.WriteLine("Unable to find the EventLoopRunner internal wait handle or loop signal fields. SerialPort workaround failure. Application may crash after disposing SerialPort unless .NET 1.1 unhandled exception policy is enabled from the application's config file.");
					}
					else
					{
                        Debug.WriteLine("Waiting for the SerialPort internal EventLoopRunner thread to finish...");

						// Get events
						WaitHandle eventLoopEndedSignal = (WaitHandle)eventLoopEndedSignalField.GetValue(eventLoopRunner);
						ManualResetEvent waitCommEventWaitHandle = (ManualResetEvent)waitCommEventWaitHandleField.GetValue(eventLoopRunner);

						// Signal end
						endEventLoopField.SetValue(eventLoopRunner, true);

						// Set wait handle until runner signals it has finished
						do
						{
							// After setting the end flag, the runner's wait handle is set again
							// every 2 seconds until the runner signals that its loop has ended;
							// this call blocks until that signal arrives.
							waitCommEventWaitHandle.Set();
						}
						while (!eventLoopEndedSignal.WaitOne(2000));

						// Done
                        Debug.WriteLine("Wait completed. Now it is safe to continue disposal.");
					}
				}
			}
			catch (Exception serialLoopWorkaroundException)
			{
                Debug.WriteLine("SerialPort workaround failure. Application may crash after disposing " + "SerialPort unless .NET 1.1 unhandled exception policy is enabled from the application's " + "config file: {0}", serialLoopWorkaroundException);
			}

		}

    }
}
