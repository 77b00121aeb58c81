/*
 * Runs one PCAN-USB channel as a CANopen client. connect picks the baud rate from a string, opens
 * the channel and starts a background thread that loops over run. The write overloads turn each
 * request into a batch of frames (a CANMsgList) and push it on transmitCmdQueue. run sends one
 * batch at a time, reads one frame per cycle and sends the remaining SDO segments and toggle
 * requests as the drive answers. It passes PDO data and SDO replies to the registered listeners.
 * The transfer flags and timeNoReceive are shared between run and getCommStatus, which clears a
 * stalled transfer after a timeout.
 */
using System;
using System.Threading;
using System.Collections.Generic;

using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Drive.Communication.Drivers.CAN;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using Peak.Can.Basic;
using System.Diagnostics;

namespace MotionControlInterface
{
    public class DriverPCANUsbBasic : CommInterface { 

        /// <summary>
        /// run sleeps this long every loop, so the loop counters count roughly milliseconds, plus
        /// the loop's own work.
        /// </summary>
        private const int CYCLE_TIME_MS = 1;
        private const int MAX_TIME_NO_TRANSMIT = 1000;
        /// <summary>
        /// getCommStatus clears a pending upload or segmented download once timeNoReceive passes
        /// this many loop cycles.
        /// </summary>
        private const int MAX_TIME_NO_RECEIVE = 100;
        /// <summary>
        /// getCommStatus discards every queued batch once more than this many are waiting.
        /// </summary>
        private const int MAX_TX_CMD = 1000;

		// rtr flag for key
		public const int RTR_FLAG = 16;

		/// <summary>
		/// Opened in connect only after the channel initialises. run writes every frame it sends
		/// and receives to it.
		/// </summary>
		private const string LOGFILE = "LogCANComm.dat";

		private byte pcanHandle;

        /// <summary>
        /// Listeners are called on the run thread, in the order they were registered.
        /// </summary>
        private ThreadSafeList<CANListenerItf> msgListenerList;
        /// <summary>
        /// Each write call adds exactly one batch, and run only takes the next batch when no
        /// transfer is in progress.
        /// </summary>
        private ThreadSafeQueue<CANMsgList> transmitCmdQueue;
        /// <summary>
        /// The batch now being sent. Its first frame goes out at once and the rest are sent one per
        /// download response.
        /// </summary>
        private CANMsgList transmitMsgQueue;

        /// <summary>
        /// The upload reply being built. It is kept across loop cycles so later upload segments can
        /// be added to it, and it is replaced by each initiate-upload response or abort.
        /// </summary>
        private CommMessage commMsg;
        /// <summary>
        /// Static, so every driver instance shares it and all write calls are handled one at a
        /// time.
        /// </summary>
        private static Object locker = new Object();
        /// <summary>
        /// True while a download is sending segments. It holds back the next batch until the last
        /// segment is confirmed, an abort arrives or the timeout clears it.
        /// </summary>
        private bool _segmentDownloadActive = false;
        /// <summary>
        /// True from sending an initiate-upload request until the reply completes, an abort arrives
        /// or the timeout clears it.
        /// </summary>
        private bool _uploadActive = false;
        /// <summary>
        /// Ring of the last ten expedited upload round-trip times in milliseconds. getCommStatus
        /// averages all ten slots, including slots still at zero.
        /// </summary>
        private long[] _replyTime = new long[10];
        /// <summary>
        /// Next slot to write in _replyTime. It wraps from 9 back to 0.
        /// </summary>
        private int _replyTimeCnt = 0;

        /// <summary>
        /// Started when an upload request is sent and read and reset after an expedited reply.
        /// </summary>
        private Stopwatch _stopwatch = new Stopwatch();

        /// <summary>
        /// The run loop continues while this is true. connect sets it and close clears it.
        /// </summary>
        private bool running;

        private TPCANStatus statusTransmit;
        private TPCANStatus statusReceive;

        private int timeNoTransmit;
        /// <summary>
        /// Reset when a frame arrives and when a segmented download starts, and incremented every
        /// cycle, so it counts idle cycles.
        /// </summary>
        private int timeNoReceive;

        /// <summary>
        /// Supplies the node ID used for the PDO IDs, the heartbeat ID and the SDO ID for toggle
        /// requests.
        /// </summary>
        private DriveParameter drvParam;

		private LogFile logFile;

        /// <summary>
        /// IDs of the drive's four transmit PDOs, filled in connect. A received frame with one of
        /// these IDs goes straight to the listeners as PDO data.
        /// </summary>
        private int[] rxPDOID = new int[4];

        /// <summary>
        /// Only prepares the queues; no hardware is opened until connect.
        /// </summary>
        public DriverPCANUsbBasic(DriveParameter dr)
        {
			drvParam = dr;
            this.pcanHandle = PCANBasic.PCAN_USBBUS1; // 0x51
            this.msgListenerList = new ThreadSafeList<CANListenerItf>();
            this.transmitCmdQueue = new ThreadSafeQueue<CANMsgList>();
            this.transmitMsgQueue = new CANMsgList();
            this.running = false;
         }

        /// <summary>
        /// Openes a connection of the communication port with the given Baudrate.
        /// </summary>
        /// <param name="connection"> Baudrate for the communication.</param>
        /// <param name="logCommunication"> True if you want to get a log of communication messages, false otherwise.</param>
        /// <param name="errorMessage"> Receives the result text of the connection attempt.</param>
        public CommPortState connect(string connection, bool logCommunication,
             ref string errorMessage)
        {
            TPCANBaudrate baudrate;
            TPCANStatus status;

            // Only these five exact strings are accepted. Anything else returns OPEN_ERROR without
            // touching the hardware.
            if (connection.Equals("1 MBaud"))
            {
                baudrate = TPCANBaudrate.PCAN_BAUD_1M;
            }
            else if (connection.Equals("500 kBaud"))
            {
                baudrate = TPCANBaudrate.PCAN_BAUD_500K;
            }
            else if (connection.Equals("250 kBaud"))
            {
                baudrate = TPCANBaudrate.PCAN_BAUD_250K;
            }
            else if (connection.Equals("125 kBaud"))
            {
                baudrate = TPCANBaudrate.PCAN_BAUD_125K;
            }
            else if (connection.Equals("100 kBaud"))
            {
                baudrate = TPCANBaudrate.PCAN_BAUD_100K;
            }
            else
            {
                errorMessage = "wrong Baudrate";
                return CommPortState.OPEN_ERROR;
            }

            // The status is checked only after the fixed 500 ms wait below.
            status = PCANBasic.Initialize(pcanHandle, baudrate);

			// "wait" until initiated
			Thread.Sleep(500);
            if (status != TPCANStatus.PCAN_ERROR_OK)
            {
                errorMessage = "PCAN error " + status;
				return CommPortState.OPEN_ERROR;
            }
			// Clearing here drops any batch left from an earlier session or queued before
			// connecting.
			logFile = new LogFile(LOGFILE, logCommunication, true);
			transmitMsgQueue.clear();
            transmitCmdQueue.clear();
            timeNoTransmit = 0;
            timeNoReceive = 0;
            
			errorMessage = "PCAN no error";

            // rtr added
            rxPDOID[0] = (int)PDOManager.getCANopenTransmitPDOID(0, drvParam.CANopenID, true);
            rxPDOID[1] = (int)PDOManager.getCANopenTransmitPDOID(1, drvParam.CANopenID, true);
            rxPDOID[2] = (int)PDOManager.getCANopenTransmitPDOID(2, drvParam.CANopenID, true);
            rxPDOID[3] = (int)PDOManager.getCANopenTransmitPDOID(3, drvParam.CANopenID, true);

            // Set before the thread starts so the loop does not exit at once.
            running = true;
            (new Thread(run) { Name = "DriverPCANUsbBasic", Priority = ThreadPriority.AboveNormal }).Start();

			return CommPortState.OPEN_SUCCESS;
        }

		/**
		 * Closes the connection and stops the transmit/receive thread. 
		 */
		public void close() 
		{
			// The log is closed even when the channel was never opened.
			if (logFile != null) {
				logFile.close();
			}
            // Clearing running makes the thread leave its loop at its next check. The channel is
            // released right after.
            if (running) {
                running = false;
				PCANBasic.Uninitialize(pcanHandle);
			}
		}

        /// <summary>
        /// Registers a listener to the driver.
        /// </summary>
        /// <param name="l">The data listener.</param>
        public void registerListener(CANListenerItf l)
        {
            // The listener is called for every PDO frame and every completed SDO reply.
            msgListenerList.add(l);
        }

        /** 
         * Adds a one-message CAN-Data Transmit-Message to the transmit list.
         * 
         *  @param   id      the CAN Message ID
         *  @param   len     number of bytes to send {0,1,2,3,4}, or RTR_FLAG || number of bytes in response {4}
         *  @param   data    the bytes to send
         */
        public void write(int id, int len, byte[] data)
        {
            // data must hold at least eight bytes whatever len is, because all eight are read. For
            // example len = RTR_FLAG | 4 = 20 queues a remote frame with LEN 4.
            lock (locker)
            {
                addToTransmitQueue(id, len, data[0], data[1], data[2],
                        data[3], data[4], data[5], data[6], data[7]);
            }
        }

        /// <summary> 
        /// Adds a two-message CAN-Data Transmit-Message (key and val) to
        /// transmit list.
        /// 
        ///  
        /// <param name="id"> the CAN recipient ID</param>
        /// <param name="command"> the command {1 = write, 2 = read}</param>
        /// <param name="key"> the parameter int identifier {1, 2, 3..}, RTR flag assumed in lower 16</param>
        /// <param name="val"> the parameter int value</param>
        /// </summary>
        public void write(int id, int command, int key, int val)
        {
            int index;
            int subindex;

            lock (locker) {
			    // The key holds the index in its upper 16 bits and the subindex in its lower bits.
			    // Only the low byte of the subindex reaches the frame. For example key 0x20010003
			    // gives index 0x2001 and subindex 3.
			    index    = (key >> 16) & 0xffff;
			    subindex = key & 0xffff;
			    // The frame is always 8 bytes: the command as a raw first byte, the index low byte
			    // first, the subindex, then val low byte first.
			    addToTransmitQueue(id, 8, (byte)command, (byte)(index & 0xff), (byte)(index >> 8), (byte)subindex, (byte)val, 
					    (byte)(val >> 8), (byte)(val >> 16), (byte)(val >> 24));
            }
        }

        /** 
         *  Adds a multi-message CAN-Data Transmit-Message (key and val) to
         *  transmit list.
         * 
         *  @param   id      the CAN recipient ID
         *  @param   command the command {1 = write, 2 = read}, index followed by subindex from : the parameter
         *  @param   key     the parameter int identifier {1, 2, 3..}, RTR flag assumed in lower 16
         *  @param   bytes   the parameter values in LSB to MSB order
         */
        public void write(int id, int command, int key, byte[] bytes)
        {
            lock (locker) {
                int index    = (key >> 16) & 0xffff;
                int subindex = key & 0xffff;
                CANMsgList msgList = new CANMsgList();
                TPCANMsg msg;
                // More than four bytes needs a segmented download: an initiate frame carrying the
                // total size, then segments of up to seven bytes each.
                if (bytes.Length > 4) {
                    msg = CANopenComm.getMsgInitSDODownloadInd(id, index, subindex, bytes);
                    msgList.push(msg);

                    // Example: 17 bytes gives two full segments (toggle clear, then set) and a
                    // final 3-byte segment with toggle clear. With 14 bytes the second full
                    // segment is the final one. With 5 or 6 bytes there are no full segments and a
                    // single final segment carries everything.
                    int numSegments = bytes.Length / 7;
                    int remaining = bytes.Length % 7;
                    bool toggleBitSet = false;
                    bool moreSegments = true;
                    int j = 0;

                    for (int i = 0; i < numSegments; i++)
                    {
                        byte[] values = new byte[7];
                        values[0] = bytes[j++];
                        values[1] = bytes[j++];
                        values[2] = bytes[j++];
                        values[3] = bytes[j++];
                        values[4] = bytes[j++];
                        values[5] = bytes[j++];
                        values[6] = bytes[j++];
                        moreSegments = true;
                        // A full segment is marked as the last one only when no bytes remain for a
                        // shorter segment.
                        if ((i == (numSegments - 1)) && (remaining == 0))
                        {
                            moreSegments = false;
                        }
                        msg = CANopenComm.getMsgDownloadSDOSegmentInd(id, toggleBitSet, moreSegments, values);
                        msgList.push(msg);

                        // The toggle bit alternates for each segment, starting clear.
                        if (toggleBitSet)
                        {
                            toggleBitSet = false;
                        }
                        else
                        {
                            toggleBitSet = true;
                        }

				    }
				    // Still true after the loop only when remaining is above zero, because the
				    // last full segment clears it when the data divides evenly by seven.
				    if (moreSegments) {
                        byte[] values = new byte[remaining];
					    for(int	i = 0; i< remaining; i++){
                            values[i] = bytes[j++];
					    }
					    msg = CANopenComm.getMsgDownloadSDOSegmentInd(id, toggleBitSet, false, values);
					    msgList.push(msg);
				    }
			    }
			    else {
				    // Four bytes or fewer fit in one expedited initiate frame, so the batch has
				    // one frame.
				    msg = CANopenComm.getMsgInitSDODownloadInd(id, index, subindex, bytes);
				    msgList.push(msg);
			    }
			
			    // The whole transfer is queued as one batch so run sends it without other batches
			    // in between.
			    transmitCmdQueue.push(msgList);
            }
        }

        private void addToTransmitQueue(int id, int len, byte b0, byte b1,
                byte b2, byte b3, byte b4, byte b5, byte b6, byte b7)
        {
            // While the driver is not connected the frame is silently dropped.
            if (running)
            {
                CANMsgList msgList = new CANMsgList();
                TPCANMsg msg;

                msg = new TPCANMsg();
                msg.ID = (uint)id;
                if ( (len & RTR_FLAG) != 0) {
                    msg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_RTR;
			    }
			    else {
                    msg.MSGTYPE = TPCANMessageType.PCAN_MESSAGE_STANDARD;
			    }
			    // Only the low four bits become the data length, so RTR_FLAG never reaches LEN.
			    msg.LEN = (byte)(len & 0xf);
                msg.DATA = new byte[8];
                msg.DATA[0] = b0;
                msg.DATA[1] = b1;
                msg.DATA[2] = b2;
                msg.DATA[3] = b3;
                msg.DATA[4] = b4;
                msg.DATA[5] = b5;
                msg.DATA[6] = b6;
                msg.DATA[7] = b7;
                msgList.push(msg);
                transmitCmdQueue.push(msgList);
            }
        }

        private void notifyListener(CommMessage msg)
        {
            // The list size is read again on each pass.
            for (int i = 0; i < msgListenerList.size(); i++)
            {
                msgListenerList.get(i).receiveMessage(msg);
            }
        }

		 /**
			 * Method that is active while the CAN port is connected, writes all messages 
			 * stored in the transmit queue to the CAN port, and reads all messages 
			 * coming from the CAN port.
			 */
        private void run()
        {
            // These parse results live outside the loop because an initiate-upload response and
            // its later segments are handled in different cycles.
            TPCANMsg txMsg, rxMsg;
            bool expedited = false;
            int dataLength = 0;
            bool dataSetSizeIndicated = false;
            int numberOfBytes = 0;

            while(running)
            {
                // At most one SDO transfer is in progress at a time, because a new batch is taken
                // only when neither flag is set.
                if (!transmitCmdQueue.empty() && !_uploadActive && !_segmentDownloadActive) //if current transmit message is finished
                {
                    // The batch replaces transmitMsgQueue. Its frames after the first stay there
                    // for the download responses to send.
                    transmitMsgQueue = transmitCmdQueue.pop();

                    txMsg = transmitMsgQueue.pop();

                    // The first frame of the batch is sorted by its command bits or length, and
                    // the transfer flags are set before it is sent so the response finds them
                    // ready.
                    switch (CANopenComm.getIndicationMsgSpecifier(txMsg))
                    {
                        case (int)CANopenComm.Specifier.INIT_SDO_UPLOAD_IND:
                            this._uploadActive = true;
                            // Start continues any time already counted. Only the Reset after an
                            // expedited reply clears it.
                            this._stopwatch.Start();
                            break;

                        case (int)CANopenComm.Specifier.INIT_SDO_DOWNLOAD_IND:
                            // Only a non-expedited download sets segment mode, and timeNoReceive
                            // is cleared so the timeout counts from this request.
                            CANopenComm.getParaInitSDODownloadInd(txMsg,
                                ref expedited, ref dataSetSizeIndicated,
                                ref numberOfBytes);
                            if (!expedited) {
                                this.timeNoReceive = 0;
                                this._segmentDownloadActive = true;
                            }
                            break;

                        case (int)CANopenComm.Specifier.NMT_START_INDICATION:
                        case (int)CANopenComm.Specifier.NMT_STOP_INDICATION:
                        case (int)CANopenComm.Specifier.NMT_ENTER_PREOPERATIONAL_INDICATION:
                        case (int)CANopenComm.Specifier.NMT_RESET_NODE_INDICATION:
                        case (int)CANopenComm.Specifier.NMT_RESET_COMMUNICATION_INDICATION:
                            // Any first frame that is not an SDO initiate clears the upload flag.
                            this._uploadActive = false;
                            break;

                        default:
                            this._uploadActive = false;
                            break;

                    }

                    this.statusTransmit = PCANBasic.Write(this.pcanHandle, ref txMsg);
                    // Any status other than the two below passes without logging or retry. Flags
                    // set above stay until a response or the getCommStatus timeout clears them.
                    switch (this.statusTransmit)
                    {
                        // Message was sent
                        case TPCANStatus.PCAN_ERROR_OK:
                            logFile.write("tx:" + CANopenUtils.toTxString(txMsg));
                            timeNoTransmit = 0;
                            break;

                        // Bus off, drop all pending messages
                        case TPCANStatus.PCAN_ERROR_BUSOFF:
                            // On bus off the upload flag and both queues are cleared, so pending
                            // batches and segments are dropped.
                            logFile.write("tx bus off");
                            this._uploadActive = false;
                            this.transmitCmdQueue.clear();
                            this.transmitMsgQueue.clear();
                            break;
                    }
                }

                // The read does not block and takes at most one frame per cycle.
                TPCANTimestamp timeStamp;

                // receive at least one message packet from CAN
				//StartCommandResponse, MotorStatus, DigitalIOStatus, ICommandResponse,...

                this.statusReceive = PCANBasic.Read(this.pcanHandle, out rxMsg, out timeStamp);

				// nonblocking read
                if (this.statusReceive == TPCANStatus.PCAN_ERROR_OK)
                {
                    // Every received frame resets the idle counter, even a heartbeat or a frame
                    // that is not handled.
                    logFile.write("rx:" + CANopenUtils.toRxString(rxMsg));
                    timeNoReceive = 0;

                    // received heartbeat!
				    if ((rxMsg.ID & 0x0700) == drvParam.hearbeatID) {
                    }
					// Responses to RequestChannelData and SetDigitalIO
					else if (rxMsg.ID == rxPDOID[0] || rxMsg.ID == rxPDOID[1]
                            || rxMsg.ID == rxPDOID[2] || rxMsg.ID == rxPDOID[3])
                    {
                        // The PDO message carries only the ID and data bytes, with no SDO fields.
                        CommMessage pdoMsg = new CommMessage();
                        pdoMsg.id = (int)rxMsg.ID;
                        pdoMsg.bytes = new List<byte>();
                        pdoMsg.AddRange(rxMsg.DATA, 0, 5);
                        notifyListener(pdoMsg);
                    }
					// Responses from SDO requests
					else {

						// Frames that match none of the cases below are ignored.
						switch (CANopenComm.getResponseMsgSpecifier(rxMsg)) {

							// response to init sdo download, start next segment
							case (int)CANopenComm.Specifier.INIT_SDO_DOWNLOAD_RES:
								// The first segment goes out only after the drive confirms the
								// initiate frame.
								if (this._segmentDownloadActive)
                                {
									txMsg = transmitMsgQueue.pop();
									PCANBasic.Write(pcanHandle, ref txMsg);
                                    logFile.write("tx:" + CANopenUtils.toTxString(txMsg));
								}
								break;

							// response to sdo download segment, send next segment
							// if available
							case (int)CANopenComm.Specifier.DOWNLOAD_SDO_SEG_RES:
                                // Each confirmed segment triggers the next one. When the batch is
                                // empty the download is finished and run may take the next batch.
                                if (!transmitMsgQueue.empty())
                                {
									txMsg = transmitMsgQueue.pop();
									PCANBasic.Write(pcanHandle, ref txMsg);
									logFile.write("tx:"+CANopenUtils.toTxString(txMsg));
								} else {
									this._segmentDownloadActive = false;
								}
								break;

							// response to Initiate Upload request
							case (int)CANopenComm.Specifier.INIT_SDO_UPLOAD_RES:
                                CANopenComm.getParaInitSDOUploadResponse(rxMsg, ref expedited, ref dataLength, ref dataSetSizeIndicated, ref numberOfBytes);

								commMsg = new CommMessage();
                                commMsg.id = (int)rxMsg.ID;
                                commMsg.command = rxMsg.DATA[0];
                                // The index is rebuilt low byte first. For example bytes 0x40 and
                                // 0x60 give 0x6040, and the key then matches the layout that write
                                // splits.
                                commMsg.index = rxMsg.DATA[2] << 8 | rxMsg.DATA[1];
                                commMsg.subindex = rxMsg.DATA[3];
                                commMsg.key = (commMsg.index << 16)
								+ commMsg.subindex;
                                commMsg.bytes = new List<byte>();
								// An expedited reply carries its data in bytes 4 to 7, so the
								// message is complete and the upload ends here.
								if (expedited) {
                                    commMsg.AddRange(rxMsg.DATA, 4, 7);
                                    commMsg.data = MathUtils.getInteger(rxMsg.DATA, 4, 4);
                                    notifyListener(commMsg);
									this._uploadActive = false;
                                    this._stopwatch.Stop();
                                    // Stores the round trip in the ring and wraps the slot counter
                                    // from 9 back to 0.
                                    this._replyTime[this._replyTimeCnt] = this._stopwatch.ElapsedMilliseconds;
                                    this._replyTimeCnt++;
                                    if (this._replyTimeCnt > 9)
                                    {
                                        this._replyTimeCnt = 0;
                                    }
                                    this._stopwatch.Reset();
								} else {
									// A segmented upload is started by asking for the first
									// segment with the toggle bit clear. commMsg stays open to
									// collect the segments.
									int sdoID = drvParam.getCANopenSDOID(0);
                                    TPCANMsg toggleMsg = CANopenComm.getToggleMsg(sdoID, false);
                                    PCANBasic.Write(pcanHandle, ref toggleMsg);
                                    logFile.write("tx:" + CANopenUtils.toTxString(toggleMsg));
								}
								break;

							// response to Upload SDO segment
							case (int)CANopenComm.Specifier.UPLOAD_SDO_SEG_RES:
								bool toggleBit = false;
								bool moreSegments = false;
                                int numBytes = 0;

								CANopenComm.getParaUploadSDOSegmentResponse(rxMsg, ref toggleBit, ref moreSegments, ref numBytes);

								// Segments are added only when an initiate-upload response created
								// commMsg first.
								if (commMsg != null)
                                {
                                    if (commMsg.bytes != null)
                                    {
                                        if (moreSegments)
                                        {
                                            commMsg.AddRange(rxMsg.DATA, 1, 7);
                                            // Each request for the next segment uses the opposite
                                            // of the toggle bit just received.
                                            if (toggleBit)
                                            {
                                                toggleBit = false;
                                            }
                                            else
                                            {
                                                toggleBit = true;
                                            }
                                            TPCANMsg toggleMsg = CANopenComm.getToggleMsg(drvParam.getCANopenSDOID(0), toggleBit);
                                            PCANBasic.Write(pcanHandle, ref toggleMsg);
                                            logFile.write("tx:" + CANopenUtils.toTxString(toggleMsg));
                                        }
                                        else {
                                            // The last segment holds numBytes valid bytes from
                                            // byte 1. For example, a size field of 4 in byte 0
                                            // gives 3 bytes.
                                            commMsg.AddRange(rxMsg.DATA, 1, numBytes);
                                            notifyListener(commMsg);
                                            this._uploadActive = false;
                                        }
                                    }
                                    
                                }
								break;

                            // response to initiate sdo download (return with 80)
							case (int)CANopenComm.Specifier.ABORT_SDO_TRANSFER_RES:
                                // The abort's data bytes go to the listeners, and both flags are
                                // cleared so the queue can move on.
                                commMsg = new CommMessage();
                                commMsg.id = (int)rxMsg.ID;
                                commMsg.command = rxMsg.DATA[0];
                                commMsg.index = rxMsg.DATA[2] << 8 | rxMsg.DATA[1];
                                commMsg.subindex = rxMsg.DATA[3];
                                commMsg.key = (commMsg.index << 16)
                                + commMsg.subindex;
                                commMsg.bytes = new List<byte>();
                                commMsg.AddRange(rxMsg.DATA, 4, 7);
                                commMsg.data = MathUtils.getInteger(rxMsg.DATA, 4, 4);
                                notifyListener(commMsg);
                                this._uploadActive = false;
                                this._segmentDownloadActive = false;
                                break;
						}
					}
                }

                //NO RESPONSE
                this.timeNoReceive++;
                // Both counters rise every cycle after any reset above, so they count cycles since
                // the last send or receive.
                this.timeNoTransmit++;

				Thread.Sleep(CYCLE_TIME_MS);
            }

            return;
        }

        /// <summary>
        /// Queued frames are dropped, but the transfer flags are left as they are.
        /// </summary>
        public void clearMessageQueue()
        {
            this.transmitCmdQueue.clear();
            this.transmitMsgQueue.clear();
        }

        public void resetPacketCounter()
        {

        }

        /// <summary>
        /// Retrieves the number of packets transmitted.
        /// </summary>
        /// <returns>The number of packets that have been transmitted.</returns>
        public int getPacketCounter() {
            // Always 0; no packets are counted.
            return 0;
        }

        // @Deprecated, do not use
        public void setTimeout(int to) { }

        /// <summary>
        /// Also does housekeeping: it trims the queue and clears stalled transfers, so it must be
        /// called regularly for those timeouts to work.
        /// </summary>
        public bool getCommStatus(ref CommBufferState state)
        {
            int replyTime = 0;
            if (this.running)
            {
                // Integer average over all ten slots. For example, recorded times of 12, 15 and 9
                // with seven empty slots give 36 / 10 = 3.
                for(int i=0;i<10;i++)
                {
                    replyTime += (int)this._replyTime[i];
                }
                state.replyTime = replyTime/10;
                // An estimate of seven bytes per frame still waiting in the current batch.
                state.bytesToTransmit = this.transmitMsgQueue.size() * 7;

                if (this.transmitCmdQueue.size() > MAX_TX_CMD)
                {
                    this.transmitCmdQueue.clear();
                }
                // Once a transfer has seen more than MAX_TIME_NO_RECEIVE idle cycles, its flag is
                // cleared so run can take the next batch.
                if (this._uploadActive && this.timeNoReceive > MAX_TIME_NO_RECEIVE) {
                    this._uploadActive = false;
					timeNoTransmit = 0;
					timeNoReceive = 0;
				}
				if (this._segmentDownloadActive && this.timeNoReceive > MAX_TIME_NO_RECEIVE) {
                    this._segmentDownloadActive = false;
					timeNoTransmit = 0;
					timeNoReceive = 0;
				}

                // A status other than OK is printed to the console and reported as false.
                TPCANStatus status = PCANBasic.GetStatus(this.pcanHandle);
                if (status == TPCANStatus.PCAN_ERROR_OK)
                {
                    return true;
                }
                else
                {
                    Console.WriteLine(status);
                    return false;
                }
            }
            return false;
        }
    }
}
