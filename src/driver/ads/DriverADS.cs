/*
 * Sends and receives drive messages over TwinCAT ADS through TcAdsClient. connect parses a net id
 * and port, checks the link with a probe read that must return a fixed value, and then starts a
 * background thread running run. The write overloads only build ADSMsg items and push them onto
 * sendQueue. run pops one message per pass and, by its command, writes it, reads it through
 * ADSRead or performs a firmware ReadWrite. Read results become CommMessage objects handed to
 * every registered listener on that thread. getCommStatus repeats the probe read and reports
 * failure after repeated misses.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using TwinCAT.Ads;
using System.Security.Cryptography;
using MotionControlInterface.driver.can;
using MotionControlInterface.Drive.Utilities;

namespace MotionControlInterface.driver.ads
{
    public class DriverADS : CommInterface
    {
        private TcAdsClient adsClient;
        String amsNetId;

        int port;
        StateInfo adsState;
        System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

        Boolean running;

        /// <summary>
        /// Hand-off between callers of write and the run thread; nothing is sent on the calling
        /// thread.
        /// </summary>
        Drive.Utilities.ThreadSafeQueue<ADSMsg> sendQueue;
        /// <summary>
        /// Counted on the run thread: each download attempt before its Write call, and each
        /// firmware write that returns without throwing.
        /// </summary>
        int packetCounter;

        /// <summary>
        /// Raised before each read and reset to zero after a successful one, so it stays above zero
        /// only while reads fail or are in progress.
        /// </summary>
        int replyPending=0;

        /// <summary>
        /// Ring of the last ten read durations in milliseconds. replyTimeCnt is the next slot and
        /// wraps from 9 back to 0. getCommStatus averages all ten slots.
        /// </summary>
        long[] replyTime = new long[10];
        int replyTimeCnt=0;

        List<CANListenerItf> msgListener;

        /// <summary>
        /// Byte capacities used when creating AdsStream buffers for reads and writes.
        /// </summary>
        enum StreamSize   //Standard stream sizes
        {
            NORMAL_SDO_STREAM_SIZE = 32,      //Default size of stream for adsRead (normal SDO)
            SCOPE_INFO_STREAM_SIZE = 10,
            OBJECT_NUMBER_STREAM_SIZE = 10,
            MAX_STREAM_SIZE = 250,
            SCOPE_DOMAIN_STREAM_SIZE = 320,
            INDEX_LIST_STREAM_SIZE = 500,
            FIRMWARE_UPDATE_SIZE = 400,       //Stream for firmware transfer.
            SCOPE_DOMAIN_MAX_SIZE = 4000,     //Maximum stream size for scope domain transfer (up to 2000 uint16 values).
        }

        /// <summary>
        /// Net count of failed status probes: each failure adds one, and each success removes one
        /// down to zero.
        /// </summary>
        private int statusTolerance;

        /// <summary>
        /// waitReply and timeout track failed reads: timeout adds up the stopwatch time of failures
        /// and returns to zero once above RX_TIMEOUT.
        /// </summary>
        private bool waitReply = false;
        private int timeout = 0;
        private const int RX_TIMEOUT = 1000;

        //Constructor
        public DriverADS()
        {
            amsNetId = "";
            port = 0;
            running = false;
            msgListener = new List<CANListenerItf>();

            sendQueue = new Drive.Utilities.ThreadSafeQueue<ADSMsg>();
        }

        /// <summary>
        /// Any failed probe returns OPEN_ERROR with errorMessage filled in. Only on success is
        /// running set and the worker thread started.
        /// </summary>
        public CommPortState connect(string netPort, bool logCommunication, ref String errorMessage)
        {
            int state = 0;

            //netPort is given as [ams net id]_[port]
            amsNetId = netPort.Substring(0, netPort.IndexOf('_', 0));
            // Splits at the first underscore: "X_851" gives amsNetId "X" and port 851. Input with
            // no underscore makes Substring throw here, outside the try.
            port = Convert.ToInt32(netPort.Substring(netPort.IndexOf('_', 0) + 1, (netPort.Length - netPort.IndexOf('_', 0) - 1)));

            //H: Create the TCAdsClient instance
            adsClient = new TcAdsClient();
            //H: Connect to the target device
            adsClient.Connect(amsNetId, port);

            //Check the connection by reading the PLC state
            try
            {
                // The same probe read is used by getCommStatus. Any reply other than the expected
                // value counts as a failed connection below.
                state = (int)adsClient.ReadAny(ADSIndexGroups.ADSIGRP_CANOPEN_SDO, 0x10000000, typeof(System.Int32));
            }
            catch (AdsErrorException ads)
            {
                // A client-side sync timeout is reported as a cable problem; every other ADS error
                // passes on its message and code.
                if (ads.ErrorCode == AdsErrorCode.ClientSyncTimeOut /* Take this for connection timeout */)
                {
                    errorMessage = "Connection Timed out. Check Network Cable.\r\n";
                }
                else
                {
                    errorMessage = "ADS message:" + ads.Message + " code:" + ads.ErrorCode + "\r\n";
                }


                running = false;
                return CommPortState.OPEN_ERROR;
            }
            catch (Exception e)
            {
                running = false;
                errorMessage = e.Message + "\r\n";

                return CommPortState.OPEN_ERROR;
            }

            if (state == 131474)
            {
                running = true;
            }
            else
            {
                errorMessage = "Unknown error when connecting to Drive.\r\n";
                running = false;
                return CommPortState.OPEN_ERROR;
            }

            // The static connection details are set only after the probe succeeds, and close
            // clears them again.
            CommConnection.amsNetId = amsNetId;
            CommConnection.port = port;
            statusTolerance = 0;

            // The worker loops while running is true, so close stops it after its current pass.
            Thread t = new Thread(new ThreadStart(run));
            t.Name = "DriverADS";
            t.Start();
            return CommPortState.OPEN_SUCCESS;
        }

        //Close
        public void close()
        {
            // The client is disposed only when connected; CommConnection is cleared in either
            // case.
            if (running)
            {
                adsClient.Dispose();

                running = false;
            }
            CommConnection.amsNetId = String.Empty;
            CommConnection.port = 0;
        }

        //Register
        public void registerListener(CANListenerItf l)
        {
            // Listeners are called from the run thread, in registration order, for each read reply
            // and each firmware-open result.
            msgListener.Add(l);
        }

        //Send Data to TwinCAT 
        public void write(int id, int command, int key, int val)
        {
            // Splitting and rebuilding the key gives back the same 32-bit value: 0x3F40000 yields
            // index 0x3F4, subindex 0 and offset 0x3F40000. The id argument is not used.
            int index = (key >> 16) & 0xffff;
            int subindex = (key & 0xffff);

            ADSMsg msg = new ADSMsg();
            msg.length = 4;
            msg.command = command;
            // run either sets indexGroup itself or ignores it for every command, so this zero is
            // never sent.
            msg.indexGroup = 0;
            msg.indexOffset = (index << 16) | subindex;

            // val goes out as its four bytes in BitConverter order, low byte first on
            // little-endian machines.
            msg.data = BitConverter.GetBytes(val);

            sendQueue.push(msg);
        }

        //Send Data to TwinCAT 
        public void write(int id, int len, byte[] data)
        {
            ADSMsg msg = new ADSMsg();
            // This overload maps id to the command and len to the index offset.
            msg.command = id;
            msg.indexOffset = len;

            msg.data = data;

            sendQueue.push(msg);
        }

        //Send Data to TwinCAT 
        public void write(int id, int command, int key, byte[] data)
        {
            // Only the two firmware keys are chunked; any other key goes out as one message
            // whatever its size.
            if (key == 0x3B050000 || key == 0x3B080000)
            {
                if (data.Length <= (int)StreamSize.FIRMWARE_UPDATE_SIZE)     //Data fits into a single stream.
                {
                    ADSMsg msg = new ADSMsg();
                    msg.command = command;
                    msg.indexOffset = key;
                    msg.data = data;
                    sendQueue.push(msg);
                }
                else         //User has sent a firmware image... We have to ensure this is sent in streams of less than 400 bytes.
                {
                    // Chunks are queued in order: 1000 bytes give 400, 400 and 200. 800 bytes give
                    // exactly two full chunks, since a remainder of 400 is not below the limit.
                    int chunk_sent = 0;
                    while (chunk_sent < data.Length)
                    {
                        ADSMsg msg = new ADSMsg();
                        msg.command = command;
                        msg.indexOffset = key;

                        if ((data.Length - chunk_sent) < (int)StreamSize.FIRMWARE_UPDATE_SIZE)
                        {
                            msg.data = new byte[data.Length - chunk_sent];
                            System.Buffer.BlockCopy(data, chunk_sent, msg.data, 0, (data.Length - chunk_sent));
                            chunk_sent += (data.Length - chunk_sent);
                        }
                        else
                        {
                            msg.data = new byte[(int)StreamSize.FIRMWARE_UPDATE_SIZE];
                            System.Buffer.BlockCopy(data, chunk_sent, msg.data, 0, (int)StreamSize.FIRMWARE_UPDATE_SIZE);
                            chunk_sent += (int)StreamSize.FIRMWARE_UPDATE_SIZE;
                        }

                        sendQueue.push(msg);
                    }
                }
            }
            else
            {
                ADSMsg msg = new ADSMsg();
                msg.command = command;
                msg.indexOffset = key;

                msg.data = data;

                sendQueue.push(msg);
            }
        }

        //Read Function
        public List<byte> ADSRead(int indexGroup, int indexOffset, ref String errorMsg)
        {
            int streamSize = (int)StreamSize.NORMAL_SDO_STREAM_SIZE;
            int bytesRead = 0;

            //Reimplementation to define stream size appropriately
            List<byte> response = new List<byte>();

            //The default behaviour is to define the stream size to 32 bytes. The default stream size will be overrode depending on
            //the requested read stream size.

            streamSize = (int)StreamSize.NORMAL_SDO_STREAM_SIZE;
            //Check requested size...
            switch (indexOffset >> 16)
            {
                // The capacity is chosen from the index, the bits from 16 up of indexOffset;
                // indexes not listed use 32 bytes.
                case 0x3C05:
                    streamSize = (int)StreamSize.SCOPE_DOMAIN_MAX_SIZE;
                    break;
                case 0x3C02:
                    streamSize = (int)StreamSize.SCOPE_DOMAIN_MAX_SIZE;
                    break;
                case 0x3D02:
                    streamSize = 8000;
                    break;
                case 0x1023:
                    // Only subindexes 1 and 3 of 0x1023 get 120 bytes; its other subindexes keep
                    // 32.
                    if(indexOffset == 0x10230001 || indexOffset == 0x10230003)                  //Increase the stream size for these sub-indexes.
                        streamSize = 120;                
                    break;
                default:
                    streamSize = (int)StreamSize.NORMAL_SDO_STREAM_SIZE;
                    break;
            }

            // Counted before the call, so a read that throws leaves replyPending raised for
            // getCommStatus.
            replyPending++;
            waitReply = true;
            AdsStream stream = new AdsStream(streamSize);
            AdsBinaryReader binRead = new AdsBinaryReader(stream);

            try
            {               
                stopwatch.Start();
                bytesRead = this.adsClient.Read(indexGroup, indexOffset, stream);
                //Reset the reply pending value
                replyPending = 0;

                stopwatch.Stop();

                // Records this read's duration in the current ring slot and then advances; after
                // slot 9 the index returns to 0.
                this.replyTime[this.replyTimeCnt++] = stopwatch.ElapsedMilliseconds;

                if (this.replyTimeCnt > 9)
                {
                    this.replyTimeCnt = 0;
                }
            }
            catch (AdsErrorException eADS)
            {
                if (waitReply)
                {
                    timeout += (int)this.stopwatch.ElapsedMilliseconds;
                }

                if (timeout > RX_TIMEOUT)
                {
                    timeout = 0;
                }

                // On failure the method returns null with the ADS message, and run then drops the
                // request without telling listeners.
                errorMsg = eADS.Message;
                return null;
            }
            catch (Exception error)
            {
                //Timeout control
                if (waitReply)
                {
                    timeout += (int)this.stopwatch.ElapsedMilliseconds;
                }

                if (timeout > RX_TIMEOUT)
                {
                    timeout = 0;
                }

                errorMsg = error.Message;
                return null;
            }

            stopwatch.Reset();
            
            waitReply = false;
            // Rewinds the stream so the reader starts at the first received byte; only bytesRead
            // bytes are copied into the response.
            stream.Position = 0;
                        
            response.AddRange(binRead.ReadBytes(bytesRead));

            return response;
        }

        //Clear function - empty the unsent queue.
        public void clearMessageQueue()
        {
            // Discards queued messages that run has not yet popped; a message already being sent
            // is not affected.
            this.sendQueue.clear();
        }

        //Get comm status
        public Boolean getCommStatus(ref CommBufferState state)
        {
            int readState = 0;
            int avgReplyTime = 0;

            // Reports the number of queued messages, not bytes.
            state.bytesToTransmit = sendQueue.size();
            state.bytesToReceive = 0;

            for (int i = 0; i < 10; i++)
            {
                avgReplyTime += (int)this.replyTime[i];
            }

            // Divides by ten even before ten reads have been timed: three reads of 20 ms give 60 /
            // 10 = 6.
            state.replyTime = avgReplyTime / 10;

            state.replyPending = this.replyPending;

            try
            {
                //H: Get the current PLC state once
                readState = (int)adsClient.ReadAny(ADSIndexGroups.ADSIGRP_CANOPEN_SDO, 0x10000000, typeof(System.Int32));
                if (readState == 131474)        //Check if the message was received within the local network.
                {
                    // A good probe lowers the failure count by one, not to zero, so recovering
                    // from failures takes as many good probes.
                    if (statusTolerance != 0)
                        statusTolerance--;
                    return true;
                }

                statusTolerance++;
                
            }
            catch (Exception)
            {
                statusTolerance++;
            }

            // The link is reported down only after more than 12 net failures. Starting from zero,
            // 13 failed probes in a row reach that point, and the first 12 still return true.
            if(statusTolerance > 12)
                return false;
            

            return true;
        }

        //Set the timeout
        public void setTimeout(int to)
        {
        }

        //Reset the packet counter
        public void resetPacketCounter()
        {
            this.packetCounter = 0;
        }

        //Get the packet counter
        public int getPacketCounter()
        {
            return this.packetCounter;
        }

        //Runner:
        private void run()
        {
            string errorMsg = "";

            // Handles one message per pass. Errors are stored in errorMsg and not passed on.
            while (running)
            {
                if (this.sendQueue.size() > 0)
                {
                    //Queue is not empty: lets pop the next item.
                    ADSMsg nextMessage = this.sendQueue.pop();

                    // Commands not matched by the cases below are popped and dropped.
                    switch (nextMessage.command)
                    {
                        case ADSCommands.CMD_DOWNLOAD:
                        case ADSCommands.CMD_DOWNLOAD_EXPEDITED:
                        case ADSCommands.CMD_DOWNLOAD_EXPEDITED_16BIT:
                        case ADSCommands.CMD_DOWNLOAD_EXPEDITED_8BIT:
                            {
                                AdsStream writeStream = null;

                                // The stream size must be at least the data length, or the Write
                                // call below fails. Firmware pieces are capped at 400 bytes and
                                // other writes use at least 32 bytes.
                                if (nextMessage.indexOffset == 0x3B050000 || nextMessage.indexOffset == 0x3B080000)
                                {
                                    writeStream = new AdsStream((int)StreamSize.FIRMWARE_UPDATE_SIZE);
                                }
                                else if (nextMessage.indexOffset == 0x3C020000)
                                {
                                    // The scope key gets a stream of exactly the data length.
                                    writeStream = new AdsStream(nextMessage.data.Length);
                                }
                                else
                                {
                                    writeStream = new AdsStream(Math.Max((int)StreamSize.NORMAL_SDO_STREAM_SIZE, nextMessage.data.Length));
                                }

                                AdsBinaryWriter binaryWriter = new AdsBinaryWriter(writeStream);

                                // Every download goes to the CANopen SDO index group, whatever
                                // write set.
                                nextMessage.indexGroup = ADSIndexGroups.ADSIGRP_CANOPEN_SDO;

                                binaryWriter.Write(nextMessage.data, 0, nextMessage.data.Length);
                                writeStream.Position = 0;

                                try
                                {
                                    // Counted before Write, so failed attempts are included.
                                    this.packetCounter++;

                                    this.adsClient.Write(nextMessage.indexGroup, nextMessage.indexOffset, writeStream);
                                }
                                catch (Exception e)
                                {
                                    errorMsg = e.Message;
                                }

                                break;
                            }
                        case ADSCommands.CMD_UPLOAD_REQUEST:
                            {
                                /*READ*/
                                //Create dynamic list. This will be returned back to main class for distributed.
                                List<byte> myList = this.ADSRead(ADSIndexGroups.ADSIGRP_CANOPEN_SDO, nextMessage.indexOffset, ref errorMsg);

                                if (myList != null)
                                {
                                    CommMessage msg = new CommMessage();
                                    msg.id = 0;
                                    msg.command = ADSCommands.CMD_UPLOAD_REQUEST;
                                    // index and subindex are the high and low 16 bits of the
                                    // offset. key keeps the full offset, which listeners match on,
                                    // as the fault buffer control does with 0x3B30000.
                                    msg.index = nextMessage.indexOffset >> 16;
                                    msg.subindex = nextMessage.indexOffset & 0xFFFF;
                                    msg.key = nextMessage.indexOffset;
                                    msg.bytes = myList;

                                    msg.data = 0;
                                    for (int i = 0; i < myList.Count; i++)
                                    {
                                        // Bytes are combined low byte first: 0x10 then 0x27 give
                                        // 0x2710 (10000).
                                        msg.data += myList[i] << (i * 8);
                                    }

                                    foreach (CANListenerItf l in this.msgListener)
                                    {
                                        // Listeners run on this worker thread, not on the UI
                                        // thread.
                                        l.receiveMessage(msg);
                                    }
                                }
                                break;
                            }
                        case ADSCommands.CMD_FIRMWARE_WRITE_OPEN:
                            {
                                // 100-byte reply buffer for the ReadWrite result; the write stream
                                // matches the data length exactly.
                                AdsStream stPosDataStream = new AdsStream(100);

                                AdsStream stPosWriteStream = new AdsStream(nextMessage.data.Length);
                                AdsBinaryReader brPosDataRead = new AdsBinaryReader(stPosDataStream);

                                AdsBinaryWriter brPosDataWrite = new AdsBinaryWriter(stPosWriteStream);

                                int dataCount = 0;
                                brPosDataWrite.Write(nextMessage.data, 0, nextMessage.data.Length);
                                stPosWriteStream.Position = 0;

                                //Write the Position
                                try
                                {
                                    // If this throws, dataCount stays 0 and the message below
                                    // still goes out with no bytes and data 0.
                                    dataCount = this.adsClient.ReadWrite(0xF402, 0x1B6D9, stPosDataStream, stPosWriteStream);
                                }
                                catch (Exception e)
                                {
                                    errorMsg = e.Message;
                                }

                                

                                //Read the current Position...

                                stPosDataStream.Position = 0;
                                CommMessage posReadMessage = new CommMessage();
                                posReadMessage.command = nextMessage.command;
                                posReadMessage.bytes = new List<byte>(brPosDataRead.ReadBytes(dataCount));
                                posReadMessage.data = 0;
                                // unchecked is needed because 0xF4020000 is above int's range; the
                                // stored key is negative.
                                posReadMessage.key = unchecked((int)0xF4020000);

                                for(int i = 0; i < posReadMessage.bytes.Count; i++)
                                {
                                    posReadMessage.data += posReadMessage.bytes[i] << (i * 8);
                                }
                           

                                //Distribute
                                foreach (CANListenerItf l in this.msgListener)
                                {
                                    l.receiveMessage(posReadMessage);
                                }
                                 
                                break;
                            }
                        case ADSCommands.CMD_FIRMWARE_WRITE:
                            {
                                AdsStream stWriteCommand = new AdsStream(4);
                                AdsStream stWriteStream = new AdsStream(nextMessage.data.Length);

                                AdsBinaryWriter binWriteCommand = new AdsBinaryWriter(stWriteStream);

                                // Firmware chunks use the firmware update index group with the
                                // queued key as offset; the reply goes into the 4-byte
                                // stWriteCommand stream.
                                nextMessage.indexGroup = ADSIndexGroups.ADSIGRP_FIRMWARE_UPDATE;

                                //Write the required position (32bit)
                                binWriteCommand.Write(nextMessage.data, 0, nextMessage.data.Length);
                                stWriteStream.Position = 0;

                                //Command the drive...

                                try
                                {
                                    this.adsClient.ReadWrite(nextMessage.indexGroup, nextMessage.indexOffset, stWriteCommand, stWriteStream);
                                    // Counted only when ReadWrite returns without throwing.
                                    this.packetCounter++;
                                }
                                catch (Exception e)
                                {
                                    errorMsg = e.Message;
                                }


                                
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }//switch END
                }
                // Waits at least 1 ms after every pass, so the loop does not spin when the queue
                // is empty.
                Thread.Sleep(1);
            }//WHILE (running) END
            
        }
    }
}
