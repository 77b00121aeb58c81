/*
 * Carries drive communication over a TCP socket as ASCII command lines, each ending in a
 * two-hex-digit checksum and a newline. The write overloads turn PDO and SDO requests into such
 * lines, or into raw data chunks, and queue them. A background thread started by connect sends at
 * most one queued item per cycle, sleeps a fixed cycle time, then reads one newline-terminated
 * reply. An "su" reply ends the wait for an upload, records the reply time and goes to the
 * registered listeners as a CommMessage. getCommStatus reports the queue and reply counters, and
 * it closes the link once too many sdoup requests are unanswered.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;

namespace MotionControlInterface.Drive.Functions.Communication.Drivers.Ethernet
{
  /// <summary>
  /// The transmit queue, byte count, reply counters and wait flag are shared between caller threads
  /// and the receive thread started by connect.
  /// </summary>
  class EthernetComm : CommInterface
  {
    /// <summary>
    /// run sleeps this long every loop and adds it to timeout while an upload reply is awaited, so
    /// the 1000 ms RX_TIMEOUT runs out after 143 waiting cycles (143 * 7 = 1001).
    /// </summary>
    private const int CYCLE_TIME_MS = 7;            //cycle time in milliseconds
    /// <summary>
    /// Byte-array downloads are split into chunks of at most this size, so 1000 bytes go out as
    /// 400, 400 and 200.
    /// </summary>
    private const int TX_BUFFER_SIZE = 400;
    private const int RX_TIMEOUT = 1000;             //abort RX timout if no reply after [ms]
    private const int UPLOAD_TIMEOUT = 2000;        //abort upload/download timeout if no reply during [ms]
    private const int MIN_REPLY_SIZE = 21;          //minimum size of reply geriaete <EN,19,rs>

    /// <summary>
    /// Not const, because setTimeout replaces it; getCommStatus compares replyPending against it
    /// and clips to it.
    /// </summary>
    private int NO_REPLY_DISCONNECTED = 10;          //No replies for 10 consecutive messages --> disconnect

    private const string LOGFILE = "LogTCPComm.dat"; //logfile for TX and RX messages

    /// <summary>
    /// Every decoded upload reply is passed to each listener in registration order, on the receive
    /// thread.
    /// </summary>
    ThreadSafeList<CANListenerItf> msgListenerList = new ThreadSafeList<CANListenerItf>();    //List of listener
   
    /// <summary>
    /// Holds ready-to-send byte arrays, which are either framed command lines or unframed data
    /// chunks; run pops one per cycle.
    /// </summary>
    ThreadSafeQueue<byte[]> transmitMsgQueue = new ThreadSafeQueue<byte[]>();
    /// <summary>
    /// Writers add the queued length and run subtracts what Send reported; getCommStatus reports
    /// this count.
    /// </summary>
    private int bytesBuffered = 0;         //number of bytes to transmit in buffer

    private bool running = false;
    private Thread receiveThread;
    private const int ETH_CONNECT_TIMEOUT = 5000;   //timout for connecting to server
    
    private DriveParameter driveParameter;
    CommMessage commMsg;

    TcpClient tcpClient = new TcpClient();
    /// <summary>
    /// Counts sdoup requests sent since the last "su" reply; a timed-out wait does not reset it, so
    /// each unanswered upload moves it toward NO_REPLY_DISCONNECTED.
    /// </summary>
    int replyPending = 0;     //do not start new communication cycle until rx reply is received
    /// <summary>
    /// Ring of the last 10 reply times in ms, indexed by replyTimeCnt, which wraps from 9 to 0;
    /// slots not yet filled stay 0 and pull the average in getCommStatus down.
    /// </summary>
    long[] replyTime = new long[10];
    int replyTimeCnt = 0;

    /// <summary>
    /// Shared millisecond counter: the reply wait adds CYCLE_TIME_MS per cycle, the upload data
    /// loop adds 2 per pass, and it is reset whenever a reply or data arrives.
    /// </summary>
    int timeout = 0;
    bool waitReply = false;     //wait for upload reply
    /// <summary>
    /// Splits a sent line into words so run can test the first word for "sdoup".
    /// </summary>
    char[] seps = new char[] { ' ', '\n' };

   /********* Start Profiling class objects***************/
    LogFile logFile;
    /// <summary>
    /// Started after each send and stopped at an "su" reply; Start on a running Stopwatch has no
    /// effect, so a reply time counts from the first send after the last reset.
    /// </summary>
    Stopwatch stopwatch = new Stopwatch();

    //https://msdn.microsoft.com/de-de/library/system.net.networkinformation.networkinterface(v=vs.110).aspx

    TcpStatistics tcpstat = null;
    IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
    

    /*********** End profiling class objects*************/

    public EthernetComm(DriveParameter drvParam)
    {
      driveParameter = drvParam;
      tcpstat = properties.GetTcpIPv4Statistics();
    }

    /// <summary>
    /// connection must be "host_port" with exactly one underscore; otherwise, on a 5 s connect
    /// timeout or on an exception, OPEN_ERROR is returned with errorMessage set. The log file is
    /// opened before parsing, so failed attempts open it too.
    /// </summary>
    public CommPortState connect(string connection, bool logComm, ref string errorMessage)
    {
      logFile = new LogFile(LOGFILE, logComm, true);
      string[] connectionSplt = connection.Split('_');
      if (connectionSplt.Length == 2)
      {
        try
        {
          // Each connect makes a new client; the receive thread started below captures this
          // instance.
          tcpClient = new TcpClient();
          tcpClient.NoDelay = true;                        //works suprisingly, anyway no problem to sent after receive
          tcpClient.Client.ReceiveBufferSize = 65535;
          tcpClient.Client.SendBufferSize = 4096;
          // Zero timeouts make Send and Receive block without limit, so the one-byte reads in run
          // wait until a byte arrives or the peer closes.
          tcpClient.Client.SendTimeout = 0;
          tcpClient.Client.ReceiveTimeout = 0;
          tcpClient.Client.NoDelay = true;

          IAsyncResult ar = tcpClient.BeginConnect(connectionSplt[0], Convert.ToInt32(connectionSplt[1]), null, null);
          // Both an expired wait and a completed but unconnected attempt count as failure.
          if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(ETH_CONNECT_TIMEOUT)) || !tcpClient.Connected)
          {
            errorMessage = "Connection to " + connectionSplt[0] + "; Port:" + connectionSplt[1] + " failed.\n";
            return CommPortState.OPEN_ERROR;
          }
          // Clears the count left by an earlier session, so getCommStatus does not report a lost
          // link at once.
          replyPending = 0;
          running = true;
          receiveThread = new Thread(run) { Name = "EthernetComm", Priority = ThreadPriority.AboveNormal };
          receiveThread.Start();
        }
        catch (Exception e)
        {
          errorMessage = e.Message;
          return CommPortState.OPEN_ERROR;
        }
      }
      else
      {
        errorMessage = "wrong connection data format";
        return CommPortState.OPEN_ERROR;
      }
   
      return CommPortState.OPEN_SUCCESS;
    }

    /// <summary>
    /// Clearing running ends the loop after its current cycle. If the join times out, or close runs
    /// on the receive thread, tcpClient is not closed here; run closes its own client when its loop
    /// exits.
    /// </summary>
    public void close()
    {
      running = false;
      // The link's thread ends and its socket closes before a new connect can start another
      // thread on the next socket.
      if (receiveThread != null && receiveThread != Thread.CurrentThread && receiveThread.Join(1000))
        tcpClient.Close();
      if (logFile != null)
      {
        logFile.close();
      }
    }

    public void registerListener(CANListenerItf l)
    {
      msgListenerList.add(l);
    }

    /// <summary>
    /// Called from run, so listener code runs on the receive thread and delays the next send cycle.
    /// </summary>
    private void notifyListener(CommMessage msg)
    {
      for (int i = 0; i < msgListenerList.size(); i++)
      {
        msgListenerList.get(i).receiveMessage(msg);
      }
    }

    /// <summary>
    /// Only the four receive PDO ids of this drive are accepted, and any other id returns without
    /// queuing. Bytes are read little-endian: pdo0 reads 2, pdo1 reads 8, and pdo2 and pdo3 read 6,
    /// so a shorter msg throws outside the try.
    /// </summary>
    public void write(int id, int len, byte[] msg)
    {
      string tx = string.Empty;
      string format = string.Empty;
      int val1 = 0, val2 = 0, val3 = 0;
      // The ids are recomputed on every call from driveParameter.CANopenID, so a changed node id
      // applies at the next write.
      int pdo0id = PDOManager.getCANopenReceivePDOID(0, driveParameter.CANopenID, true);
      int pdo1id = PDOManager.getCANopenReceivePDOID(1, driveParameter.CANopenID, true);
      int pdo2id = PDOManager.getCANopenReceivePDOID(2, driveParameter.CANopenID, true);
      int pdo3id = PDOManager.getCANopenReceivePDOID(3, driveParameter.CANopenID, true);
      if (id == pdo0id)
      {
        // Example: msg bytes 0x34, 0x12 give val1 = 0x1234, so the line reads "pdo0 00001234
        // 00000000 00000000 ".
        val1 = msg[0] +
               (msg[1] << 8);
        format = "pdo0 {0:X8} {1:X8} {2:X8} ";
      }
      else if (id == pdo1id)
      {
        val1 = msg[0] +
               (msg[1] << 8);
        // If msg[5] is 0x80 or more, val2 becomes negative, but X8 prints its 32-bit pattern; for
        // example, all bytes 0xFF print FFFFFFFF.
        val2 = msg[2] +
               (msg[3] << 8) +
               (msg[4] << 16) +
               (msg[5] << 24);
        val3 = msg[6] +
               (msg[7] << 8);
        format = "pdo1 {0:X8} {1:X8} {2:X8} ";
      }
      else if (id == pdo2id)
      {
        val1 = msg[0] +
               (msg[1] << 8);
        val2 = msg[2] +
               (msg[3] << 8) +
               (msg[4] << 16) +
               (msg[5] << 24);
        format = "pdo2 {0:X8} {1:X8} {2:X8} ";
      }
      else if (id == pdo3id)
      {
        val1 = msg[0] +
               (msg[1] << 8);
        val2 = msg[2] +
               (msg[3] << 8) +
               (msg[4] << 16) +
               (msg[5] << 24);
        format = "pdo3 {0:X8} {1:X8} {2:X8} ";
      }
      else
      {
        return; //wrong message - exit
      }
      // Every PDO line carries three 8-digit hex fields, and fields a PDO does not use print as
      // zero.
      tx = string.Format(format, val1, val2, val3);
      byte[] txbyte = getFullMessage(tx);

      try
      {
        // Messages written before connect or after close are dropped.
        if (running)
        {
          bytesBuffered += txbyte.Length;
          transmitMsgQueue.push(txbyte);
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
      }
    }
    /// <summary>
    /// Commands 0x22, 0x2b and 0x2f become "sdodn key value" and 0x40 becomes "sdoup key". Any
    /// other command leaves tx empty, so a frame of just the checksum "00" and a newline is queued.
    /// </summary>
    public void write(int id, int command, int key, int val)
    {
      string tx = string.Empty;
      if (tcpClient == null) return;
    
      switch (command)
      {
        case 0x22:
        case 0x2b:
        case 0x2f:
          tx = string.Format("sdodn {0:X8} {1:X8} ", key, val);
          break;
        case 0x40:
          tx = string.Format("sdoup {0:X8} ", key);
          break;
      }

      try
      {
        if (running)
        {
          byte[] txbyte = getFullMessage(tx);
          bytesBuffered += txbyte.Length;
          transmitMsgQueue.push(txbyte);
        }
      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
      }
    }
    /// <summary>
    /// Queues a framed "sdodn key length" header, then the raw data in unframed chunks. Because run
    /// sends one item per cycle, 1000 bytes take four cycles (header, 400, 400, 200). A null values
    /// array throws inside the try and is only printed.
    /// </summary>
    public void write(int id, int command, int key, byte[] values)
    {
      
      try
      {
        if (running)
        {
          string tx = string.Format("sdodn {0:X8} {1:X8} ", key, values.Length);
          byte[] txbyte = getFullMessage(tx);

          bytesBuffered += txbyte.Length;
          transmitMsgQueue.push(txbyte);

          int len = values.Length;
          bytesBuffered += len;

          int usedLen = 0;
          while (usedLen < len)
          {
            int availLen = len - usedLen;
            if (availLen > TX_BUFFER_SIZE)
            {
              availLen = TX_BUFFER_SIZE;
            }
            byte[] buffer = new byte[availLen];
            Array.Copy(values, usedLen, buffer, 0, availLen);
            transmitMsgQueue.push(buffer);
            usedLen += availLen;
          }
        }

      }
      catch (Exception e)
      {
        Console.WriteLine(e.ToString());
      }
    }

    /// <summary>
    /// Drops unsent items only; a pending upload wait and replyPending are untouched.
    /// </summary>
    public void clearMessageQueue()
    {
      bytesBuffered = 0;
      transmitMsgQueue.clear();
    }

    public  void resetPacketCounter()
    {

    }
    /// <summary>
    /// This transport keeps no packet count: the reset does nothing and the counter reads 0.
    /// </summary>
    public int getPacketCounter()
    {
      return 0;
    }
    /// <summary>
    /// The value is a count of unanswered sdoup requests, not a time, as getCommStatus compares it
    /// with replyPending.
    /// </summary>
    public void setTimeout(int to)
    {
      NO_REPLY_DISCONNECTED = to;
    }

    /// <summary>
    /// Returns false without changing state when the client has no socket. A dropped socket forces
    /// replyPending to the limit, so the check below closes the link and returns false.
    /// </summary>
    public bool getCommStatus(ref CommBufferState state)
    {
      bool ret;
      int totalTime = 0;
      if (tcpClient.Client == null) return false;

      if (tcpClient.Connected)
      {
        state.bytesToTransmit = bytesBuffered;
        state.bytesToReceive = 0;
        for (int i = 0; i < 10; i++)
        {
          totalTime += (int)replyTime[i];
        }
        // Integer average over all 10 slots: five replies of 20 ms plus five empty slots give 100
        // / 10 = 10 ms.
        state.replyTime = totalTime / 10;
        state.replyPending = replyPending;
      }
      else
      {
        state.bytesToTransmit = 0;
        state.bytesToReceive = 0;
        replyPending = NO_REPLY_DISCONNECTED;   // a closed socket counts as no connection
      }
      ret = true;
      if (replyPending >= NO_REPLY_DISCONNECTED)
      {
        replyPending = NO_REPLY_DISCONNECTED;   //clip
        ret = false;                            // false means no connection
        // close joins the receive thread for up to 1 s, so this call can block that long.
        close();
      }

      return ret;
    }

    /// <summary>
    /// Frames a command line as its ASCII text, two uppercase hex checksum digits and a newline.
    /// Example: "ab" sums to 0x61 + 0x62 = 0xC3, giving 'a', 'b', 'C', '3', '\n'.
    /// </summary>
    private byte[] getFullMessage(string msg)
    {
      byte checkCnt = 0;
      for (int i = 0; i < msg.Length; i++)
      {
        // Byte addition wraps modulo 256 in the default unchecked context, so the checksum is the
        // low 8 bits of the character sum.
        checkCnt += (byte)msg[i];
      }

      byte[] msgByte = System.Text.Encoding.UTF8.GetBytes(msg);
      // Sized at one byte per character, which matches the UTF-8 output for the ASCII lines the
      // write methods build.
      byte[] ret = new byte[msg.Length + 3];
      for (int i = 0; i < msg.Length; i++)
      {
        ret[i] = msgByte[i];
      }

      string asciiHex = String.Format("{0:X2}", checkCnt);
      ret[msg.Length + 0] = (byte)asciiHex[0];
      ret[msg.Length + 1] = (byte)asciiHex[1];
      ret[msg.Length + 2] = (byte)'\n';

      return ret;
    }

   /// <summary>
    /// Receive messages from Ethernet
    /// </summary>
    private void run()
    {
      // Each loop sends at most one queued item unless an upload reply is awaited, sleeps one
      // cycle, reads one reply line if bytes are waiting, and updates the reply timeout. It runs
      // until close clears running.
      int index = 0;
      int len = 0;
      int uploadLen;
      
      // The line reader below stops after 102 bytes, so only the start of this buffer is used.
      byte[] rxMsg = new byte[UPLOAD_TIMEOUT];
      // Each link's thread keeps to the socket it was started for.
      TcpClient client = tcpClient;
      
      while (running)
      {
        if(client.Client.Connected)
        {
          // After an sdoup, nothing more is sent until an "su" reply arrives or the RX_TIMEOUT
          // wait expires.
          if (!transmitMsgQueue.empty() && !waitReply)
          {
            byte[] txBuf = transmitMsgQueue.pop();
            try
            {
              len = client.Client.Send(txBuf, 0, txBuf.Length, SocketFlags.None);
              // The queue length is compared with RX_TIMEOUT as an item count: above 1000 queued
              // items the thread sleeps an extra millisecond.
              if(transmitMsgQueue.size() > RX_TIMEOUT)
              {
               Thread.Sleep(1);
              } 
              
            }
            
            catch (Exception ex1)
            {
              Console.WriteLine(ex1.Message) ;
            }
            stopwatch.Start();
            
            bytesBuffered -= len;
            // Raw data chunks are decoded here too, and Contains matches any first word holding
            // "sdoup".
            string[] tx = Encoding.ASCII.GetString(txBuf).Split(seps);

            //wait for upload reply
            if (tx[0].Contains("sdoup"))
            {
              replyPending++;   //SDOup reply counter
              waitReply = true;
            }

            // Command lines are logged word by word, while data chunks up to 400 bytes log only
            // their length.
            if (txBuf.Length < 50)
            {
              logFile.write("tx   len:" + txBuf.Length, tx);
            }
            else
            {
              logFile.write("tx   len:" + txBuf.Length);
            }
          }

          //calculate free time from main setpoint frame transmission cycle time
          System.Threading.Thread.Sleep(CYCLE_TIME_MS);

          if(client.Client.Available > 0)
          {
            //**************** bus receiving 
            index = 0;
             
             // Reads one byte at a time, so bytes after the newline stay in the socket for the
             // next cycle.
             while (true)
             {
               len = 0;
              try
              {
                len = client.Client.Receive(rxMsg, index, 1, SocketFlags.None);
              }
              catch (Exception ex1)
              {
                Console.WriteLine(ex1.Message);
              }
               
               // The newline is not counted. After 101 stored bytes the loop ends, so a longer
               // line yields its first 101 characters and its rest is read as a new line next
               // cycle.
               if (len == 0 || rxMsg[index] == '\n' || index > 100)
               {
                 break;
               }
               else
               {
                 index++;
               }
             }
             string rx = Encoding.ASCII.GetString(rxMsg, 0, index);
             logFile.write("rx   len:" + rx.Length + "   " + rx);
             // Only "su key value" replies are decoded; other lines are just logged. Both fields
             // are hex: "su 20000001 0000000A" gives key 0x20000001 and 10.
             if(rx.StartsWith("su"))
              {
                replyPending = 0;
                stopwatch.Stop();
                // Stores this reply time in the ring, then wraps the slot index from 9 back to 0.
                replyTime[replyTimeCnt] = stopwatch.ElapsedMilliseconds;
                replyTimeCnt++;
                if (replyTimeCnt > 9)
                {
                  replyTimeCnt = 0;
                }
                stopwatch.Reset();
                waitReply = false;
                timeout = 0;

                string[] val = rx.Split(' ');
                int key;
                int bytesToUpload;
                try
                {
                  key = Convert.ToInt32(val[1], 16);
                  bytesToUpload = Convert.ToInt32(val[2], 16);
                }
                catch (Exception ex1)
                {
                  Console.WriteLine(ex1.Message);
                  // Skips the rest of this cycle, including the timeout bookkeeping; waitReply has
                  // already been cleared.
                  continue;
                }


                // For the listed keys the second field is a byte count, and that many raw bytes
                // follow on the socket. For any other key the second field is the value itself.
                switch (key)
                {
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
                    {
                      uploadLen = 0;
                      index = 0;
                      MemoryStream received = new MemoryStream();
                      // Reads whatever is available up to the remaining count, sleeping 2 ms per
                      // pass. Arriving data resets timeout, and after about 1000 idle passes (over
                      // 2000 ms) it stops and delivers what it has.
                      while (uploadLen < bytesToUpload)
                      {
                        int available = client.Client.Available;
                        if (available > 0)
                        {
                          byte[] chunk = new byte[Math.Min(bytesToUpload - uploadLen, available)];
                          index = client.Client.Receive(chunk, 0, chunk.Length, SocketFlags.None);
                          received.Write(chunk, 0, index);
                          uploadLen = uploadLen + index;
                          timeout = 0;
                          logFile.write("rx   len:" + uploadLen);
                        }
                        System.Threading.Thread.Sleep(2);
                        timeout += 2;
                        if (timeout > UPLOAD_TIMEOUT)
                        {
                          timeout = 0;
                          break;
                        }
                      }

                      commMsg = new CommMessage();
                      commMsg.id = 0;
                      commMsg.command = 0x40;  //sdo upload;
                      // Upper 16 bits of key give the index and lower 16 bits the subindex; for
                      // example, 0x20000001 gives 0x2000 and 0x0001.
                      commMsg.index = (key >> 16) & 0xffff;
                      commMsg.subindex = key & 0xffff;
                      commMsg.key = key;
                      commMsg.bytes = new List<byte>();
                      byte[] buffer = received.ToArray();
                      commMsg.AddRange(buffer,0, buffer.Length - 1);
                      // Carries the announced byte count, not the count actually received.
                      commMsg.data = bytesToUpload;
                      notifyListener(commMsg);
                    }
                    break;

                  default:
                    {
                      commMsg = new CommMessage();
                      commMsg.id = 0;
                      commMsg.command = 0x40;  //sdo upload;
                      commMsg.index = (key >> 16) & 0xffff;
                      commMsg.subindex = key & 0xffff;
                      commMsg.key = key;
                      commMsg.bytes = new List<byte>();
                      byte[] buffer = new byte[4];
                      // Packs the value little-endian; for example, 10 becomes 0A 00 00 00.
                      buffer[0] = (byte)(bytesToUpload);
                      buffer[1] = (byte)(bytesToUpload >> 8);
                      buffer[2] = (byte)(bytesToUpload >> 16);
                      buffer[3] = (byte)(bytesToUpload >> 24);
                      commMsg.AddRange(buffer, 0, 3);
                      commMsg.data = bytesToUpload;
                      notifyListener(commMsg);
                    }
                    break;
                }

              }
            

          }
          // Timed-out waits clear waitReply so sending resumes, but replyPending keeps counting
          // toward the disconnect limit.
          if (waitReply)
          {
            timeout += CYCLE_TIME_MS;
          }
          if (timeout > RX_TIMEOUT)
          {
            waitReply = false;
            timeout = 0;            
          }                                                                     
        }

        else
        {
          System.Threading.Thread.Sleep(CYCLE_TIME_MS);
        }

      }
      // Closes the client this thread captured, which may differ from tcpClient after a reconnect.
      client.Close();
    }
  }
}
