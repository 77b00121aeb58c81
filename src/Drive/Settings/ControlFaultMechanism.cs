/*
 * Shows a 64-entry fault buffer read from the drive in a grid, with buttons to read it or reset
 * it. A Read click queues two commands through the comm driver and sets the state to
 * UPLOAD_STARTED. ReceiveMessage stores the matching reply and moves the state to UPLOAD_RECEIVED.
 * The 50 ms UI timer then decodes the bytes into PNFault rows, binds them to the grid and sets
 * UPLOAD_FINISHED. stateUpload is the only hand-off between the message side and the UI side.
 * InitialiseControl must run before either button is used, since both click handlers call
 * commDriver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using MotionControlInterface.driver;
using MotionControlInterface.driver.can;

namespace MotionControlInterface.Drive.Settings
{
    public class ControlFaultMechanism : UserControl
    {
        /// <summary>
        /// Timer tick period in milliseconds, applied by the constructor. While the timer runs, the
        /// UI thread checks stateUpload about every 50 ms.
        /// </summary>
        private const int TIMER_INTERVAL = 50;

        /// <summary>
        /// UPLOAD_STARTED blocks further Read clicks and is the only state in which a reply is
        /// accepted. RECEIVED means bytes are waiting for the timer. FINISHED is idle.
        /// </summary>
        private enum StateUpload { UPLOAD_STARTED, UPLOAD_RECEIVED, UPLOAD_FINISHED };

        private StateUpload stateUpload;
        /// <summary>
        /// Raw reply bytes. ReceiveMessage replaces the whole array rather than filling it in
        /// place. The tick decodes it only when it holds exactly 768 bytes.
        /// </summary>
        private byte[] pnFaultBuffer;
        /// <summary>
        /// Grid data source. It is cleared and refilled on each decode, so the same list instance
        /// stays bound.
        /// </summary>
        private BindingList<PNFault> ListFaultBuffer;

        //Reference to Drive's comm driver.
        CommInterface commDriver;

        //Controls
        private System.Windows.Forms.Button buttonResetFaultBuffer;
        private System.Windows.Forms.Button buttonReadFaultBuffer;
        private System.Windows.Forms.DataGridView dataGridViewFaultBuffer;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFaultSerNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFaultNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFaultCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFaultTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFaultValue;
        private System.Windows.Forms.Timer timerFaultData;

        //Disposable components of the container.
        private System.ComponentModel.IContainer components = null;

        //Constructor
        public ControlFaultMechanism()
        {
            InitializeComponent();

            timerFaultData.Interval = TIMER_INTERVAL;
            // This 516-byte array never equals the 768 bytes the tick expects, so nothing is shown
            // until a reply replaces it.
            pnFaultBuffer = new byte[512 * 1 + 4];
            ListFaultBuffer = new BindingList<PNFault>();
            dataGridViewFaultBuffer.AutoGenerateColumns = false;
            // Starts idle so the first Read click is accepted.
            this.stateUpload = StateUpload.UPLOAD_FINISHED;
        }

        //Initialise the control.
        public void InitialiseControl(CommInterface commDrv)
        {
            //Initialise reference to driver and param
            this.commDriver = commDrv;

            //Initialise timer
            this.timerFaultData.Start();
        }

        //De-initialise the control.
        public void DeInitialiseControl()
        {
            //De-initialise timer
            this.timerFaultData.Stop();
        }

        //Read button click.
        private void buttonReadFaultBuffer_Click(object sender, EventArgs e)
        {
            //Read Fault Buffer
            if(this.stateUpload != StateUpload.UPLOAD_STARTED)
            {
                this.commDriver.write(0, 0x22, 0x3F40000, 1);        //Upload PN Fault buffer from PLC
                // Blocks the calling UI thread for two seconds; timer ticks and repaints wait
                // until it returns.
                Thread.Sleep(2000);
                // The state is set before the read is queued. The reply arrives on the driver
                // thread and is only accepted while the state is STARTED.
                this.stateUpload = StateUpload.UPLOAD_STARTED;      //Wait until the buffer is received
                this.commDriver.write(0, 0x40, 0x3B30000, 0);        //Read PN Fault buffer from PLC
            }
        }

        //Reset button click.
        private void buttonResetFaultBuffer_Click(object sender, EventArgs e)
        {
            //Reset PN Fault buffer on PLC
            this.commDriver.write(0, 0x22, 0x3F40000, 2);
        }

        /// <summary>
        /// Runs on the UI thread, so the grid updates here need no marshalling. STARTED and
        /// FINISHED do nothing. In RECEIVED with a length other than 768, the state stays RECEIVED.
        /// A new Read click is still let through then, since only STARTED blocks it.
        /// </summary>
        private void timerFaultData_Tick(object sender, EventArgs e)
        {
            if (this.stateUpload == StateUpload.UPLOAD_STARTED)
            {
                //do nothing
            }
            else if (this.stateUpload == StateUpload.UPLOAD_RECEIVED)
            {
                // Expected layout, all low byte first: 64 two-byte fault numbers at offset 0, 64
                // two-byte codes at 128, 64 four-byte values at 256 and 64 four-byte times at 512,
                // for 768 bytes in total.
                if (this.pnFaultBuffer.Length == 64 * 2 + 64 * 2 + 64 * 4 + 64 * 4)
                {
                    this.ListFaultBuffer.Clear();

                    //Read the info
                    ushort[] FaultNumberBuf = new ushort[64];
                    ushort[] FaultCodeBuf = new ushort[64];
                    UInt32[] FaultValueBuf = new UInt32[64];
                    UInt32[] FaultTimeBuf = new UInt32[64];
                    // pos carries on across all four loops, so the loop order must match the
                    // layout; after the last loop it equals 768.
                    int pos = 0;
                    for (int index = 0; index < 64; index++)
                    {
                        // Low byte first: bytes 0x34 then 0x12 give 0x1234.
                        FaultNumberBuf[index] = (ushort)(this.pnFaultBuffer[pos] + (this.pnFaultBuffer[pos + 1] << 8));
                        pos += 2;
                    }
                    for (int index = 0; index < 64; index++)
                    {
                        FaultCodeBuf[index] = (ushort)(this.pnFaultBuffer[pos] + (this.pnFaultBuffer[pos + 1] << 8));
                        pos += 2;
                    }
                    for (int index = 0; index < 64; index++)
                    {
                        // Four bytes from low to high: 0x78, 0x56, 0x34, 0x12 give 0x12345678.
                        FaultValueBuf[index] = (uint)this.pnFaultBuffer[pos] + (uint)(this.pnFaultBuffer[pos + 1] << 8) + (uint)(this.pnFaultBuffer[pos + 2] << 16) + (uint)(this.pnFaultBuffer[pos + 3] << 24);
                        pos += 4;
                    }
                    for (int index = 0; index < 64; index++)
                    {
                        FaultTimeBuf[index] = (uint)this.pnFaultBuffer[pos] + (uint)(this.pnFaultBuffer[pos + 1] << 8) + (uint)(this.pnFaultBuffer[pos + 2] << 16) + (uint)(this.pnFaultBuffer[pos + 3] << 24);
                        pos += 4;
                    }

                    //Populate the list
                    for (int index = 0; index < 64; index++)
                    {
                        PNFault row = new PNFault();
                        row.FaultNumber = FaultNumberBuf[index];
                        row.FaultCode = FaultCodeBuf[index];
                        row.FaultValue = FaultValueBuf[index];
                        row.FaultTime = FaultTimeBuf[index];
                        // The serial number is the 1-based slot position, 1 to 64, not a value
                        // from the reply.
                        row.FaultSerialNumber = (ushort)(index + 1);
                        this.ListFaultBuffer.Add(row);
                    }

                    //Assign DataPropertyName for DataGridView to read (before the data source: Mono's
                    //grid binds the columns when the source is set)
                    dataGridViewFaultBuffer.Columns[0].DataPropertyName = "FaultSerialNumber";
                    dataGridViewFaultBuffer.Columns[1].DataPropertyName = "FaultNumber";
                    dataGridViewFaultBuffer.Columns[2].DataPropertyName = "FaultCode";
                    dataGridViewFaultBuffer.Columns[3].DataPropertyName = "FaultTime";
                    dataGridViewFaultBuffer.Columns[4].DataPropertyName = "FaultValue";

                    //Assign data source
                    dataGridViewFaultBuffer.DataSource = this.ListFaultBuffer;

                    // The state returns to idle only after a decode, so the next Read click starts
                    // a fresh upload.
                    stateUpload = StateUpload.UPLOAD_FINISHED;
                }
            }
        }

        //Receive notification from the Drive parent
        public void ReceiveMessage(CommMessage msg)
        {
            // Only the fault-buffer read key is handled; any other message is ignored.
            if(msg.key == 0x3B30000)
            {
                if(this.stateUpload == StateUpload.UPLOAD_STARTED)
                {
                    // ToArray makes a new array, so the timer decodes a snapshot apart from the
                    // message's list.
                    this.pnFaultBuffer = msg.bytes.ToArray();
                    // The buffer is assigned before the state changes, which is the order the
                    // timer relies on when it sees RECEIVED.
                    this.stateUpload = StateUpload.UPLOAD_RECEIVED;
                }
            }
        }

        /// <summary>
        /// Changes only the displayed text; the bound values stay numeric. Each value is parsed
        /// from its string form into a long.
        /// </summary>
        private void dataGridViewFaultBuffer_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            long val;

            switch(e.ColumnIndex)
            {
                case 0: //Fault serial number - do nothing
                case 1: //Fault number - do nothing
                    break;
                case 2: //Fault code - as hex
                case 4: //Fault value - as hex
                    if(e.Value != null)
                    {
                        val = 0;
                        if(long.TryParse(e.Value.ToString(), out val))
                        {
                            // Zero keeps the default formatting, so an empty slot shows 0 rather
                            // than 0x0; 255 shows as 0xFF.
                            if(val != 0)
                            {
                                e.Value = "0x" + val.ToString("X");
                                e.FormattingApplied = true;
                            }
                        }
                    }
                    break;
                case 3: //Fault time
                    if (e.Value != null)
                    {
                        val = 0;
                        if (long.TryParse(e.Value.ToString(), out val))
                        {
                            // Fault time is read as milliseconds: 3723000 gives 01:02:03. The hh
                            // part shows hours within a day, so 90000000 (25 hours) shows as
                            // 01:00:00.
                            TimeSpan time = TimeSpan.FromMilliseconds(val);
                            e.Value = time.ToString(@"hh\:mm\:ss");
                            e.FormattingApplied = true;
                        }
                    }
                    break;
            }
        }

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The timer was created with components, so disposing components also disposes
            // timerFaultData.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Layout of the control.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonResetFaultBuffer = new System.Windows.Forms.Button();
            this.buttonReadFaultBuffer = new System.Windows.Forms.Button();
            this.dataGridViewFaultBuffer = new System.Windows.Forms.DataGridView();
            this.columnFaultSerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFaultNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFaultCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFaultTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnFaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerFaultData = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaultBuffer)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonResetFaultBuffer
            // 
            this.buttonResetFaultBuffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonResetFaultBuffer.Location = new System.Drawing.Point(137, 1);
            this.buttonResetFaultBuffer.Name = "buttonResetFaultBuffer";
            this.buttonResetFaultBuffer.Size = new System.Drawing.Size(114, 41);
            this.buttonResetFaultBuffer.TabIndex = 5;
            this.buttonResetFaultBuffer.Text = "Reset Fault Buffer";
            this.buttonResetFaultBuffer.UseVisualStyleBackColor = true;
            this.buttonResetFaultBuffer.Click += new System.EventHandler(this.buttonResetFaultBuffer_Click);
            // 
            // buttonReadFaultBuffer
            // 
            this.buttonReadFaultBuffer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.buttonReadFaultBuffer.Location = new System.Drawing.Point(3, 1);
            this.buttonReadFaultBuffer.Name = "buttonReadFaultBuffer";
            this.buttonReadFaultBuffer.Size = new System.Drawing.Size(114, 41);
            this.buttonReadFaultBuffer.TabIndex = 4;
            this.buttonReadFaultBuffer.Text = "Read Fault Buffer";
            this.buttonReadFaultBuffer.UseVisualStyleBackColor = true;
            this.buttonReadFaultBuffer.Click += new System.EventHandler(this.buttonReadFaultBuffer_Click);
            // 
            // dataGridViewFaultBuffer
            // 
            this.dataGridViewFaultBuffer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFaultBuffer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFaultSerNumber,
            this.columnFaultNumber,
            this.columnFaultCode,
            this.columnFaultTime,
            this.columnFaultValue});
            this.dataGridViewFaultBuffer.Location = new System.Drawing.Point(3, 60);
            this.dataGridViewFaultBuffer.Name = "dataGridViewFaultBuffer";
            this.dataGridViewFaultBuffer.Size = new System.Drawing.Size(564, 677);
            this.dataGridViewFaultBuffer.TabIndex = 3;
            this.dataGridViewFaultBuffer.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewFaultBuffer_CellFormatting);
            // 
            // columnFaultSerNumber
            // 
            this.columnFaultSerNumber.HeaderText = "Nr.";
            this.columnFaultSerNumber.Name = "columnFaultSerNumber";
            this.columnFaultSerNumber.ReadOnly = true;
            // 
            // columnFaultNumber
            // 
            this.columnFaultNumber.HeaderText = "Fault Number";
            this.columnFaultNumber.Name = "columnFaultNumber";
            this.columnFaultNumber.ReadOnly = true;
            // 
            // columnFaultCode
            // 
            this.columnFaultCode.HeaderText = "Fault Code";
            this.columnFaultCode.Name = "columnFaultCode";
            this.columnFaultCode.ReadOnly = true;
            // 
            // columnFaultTime
            // 
            this.columnFaultTime.HeaderText = "Fault Time";
            this.columnFaultTime.Name = "columnFaultTime";
            this.columnFaultTime.ReadOnly = true;
            // 
            // columnFaultValue
            // 
            this.columnFaultValue.HeaderText = "Fault Value";
            this.columnFaultValue.Name = "columnFaultValue";
            this.columnFaultValue.ReadOnly = true;
            // 
            // timerFaultData
            // 
            this.timerFaultData.Tick += new System.EventHandler(this.timerFaultData_Tick);
            // 
            // ControlFaultMechanism
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonResetFaultBuffer);
            this.Controls.Add(this.buttonReadFaultBuffer);
            this.Controls.Add(this.dataGridViewFaultBuffer);
            this.Name = "ControlFaultMechanism";
            this.Size = new System.Drawing.Size(570, 741);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFaultBuffer)).EndInit();
            this.ResumeLayout(false);
        }

    }//CLASS END

}//NAMESPACE END
