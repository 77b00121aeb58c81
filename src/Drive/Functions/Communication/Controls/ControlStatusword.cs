/*
 * A WinForms user control that shows a 16-bit status word as sixteen check boxes, one per bit. The
 * constructor builds the layout, and set or setText must not run before it, because the check box
 * fields stay null until then. set updates all sixteen boxes from one integer, while setText
 * changes only the labels of bits 10, 12 and 13 according to a mode number.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MotionControlInterface;

namespace MotionControlInterface.Drive.Functions.Communication.Controls {
    public class ControlStatusword : System.Windows.Forms.UserControl {
        private System.Windows.Forms.Label labelStatusWord;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxSWBit0;
        private System.Windows.Forms.CheckBox checkBoxSWBit4;
        private System.Windows.Forms.CheckBox checkBoxSWBit8;
        private System.Windows.Forms.CheckBox checkBoxSWBit1;
        private System.Windows.Forms.CheckBox checkBoxSWBit5;
        private System.Windows.Forms.CheckBox checkBoxSWBit9;
        private System.Windows.Forms.CheckBox checkBoxSWBit2;
        private System.Windows.Forms.CheckBox checkBoxSWBit6;
        private System.Windows.Forms.CheckBox checkBoxSWBit10;
        private System.Windows.Forms.CheckBox checkBoxSWBit3;
        private System.Windows.Forms.CheckBox checkBoxSWBit7;
        private System.Windows.Forms.CheckBox checkBoxSWBit11;
        private System.Windows.Forms.CheckBox checkBoxSWBit15;
        private System.Windows.Forms.CheckBox checkBoxSWBit14;
        private System.Windows.Forms.CheckBox checkBoxSWBit13;
        private System.Windows.Forms.CheckBox checkBoxSWBit12;
        /// <summary>
        /// Dispose releases this only when it is non-null; InitializeComponent as shown never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ControlStatusword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each box gets one bit, tested with the mask 2^n for bit n, and every box is either
        /// checked or cleared, so no earlier state remains. For example, sw = 39 (32 + 4 + 2 + 1)
        /// checks bits 0, 1, 2 and 5 and clears the other twelve. Bits above 15 are never tested,
        /// so 65536 + 1 shows the same as 1.
        /// </summary>
        public void set(int sw) {
            this.checkBoxSWBit0.Checked = ((sw & 1) != 0);
            this.checkBoxSWBit1.Checked = ((sw & 2) != 0);
            this.checkBoxSWBit2.Checked = ((sw & 4) != 0);
            this.checkBoxSWBit3.Checked = ((sw & 8) != 0);
            this.checkBoxSWBit4.Checked = ((sw & 16) != 0);
            this.checkBoxSWBit5.Checked = ((sw & 32) != 0);
            this.checkBoxSWBit6.Checked = ((sw & 64) != 0);
            this.checkBoxSWBit7.Checked = ((sw & 128) != 0);
            this.checkBoxSWBit8.Checked = ((sw & 256) != 0);
            this.checkBoxSWBit9.Checked = ((sw & 512) != 0);
            this.checkBoxSWBit10.Checked = ((sw & 1024) != 0);
            this.checkBoxSWBit11.Checked = ((sw & 2048) != 0);
            this.checkBoxSWBit12.Checked = ((sw & 4096) != 0);
            this.checkBoxSWBit13.Checked = ((sw & 8192) != 0);
            this.checkBoxSWBit14.Checked = ((sw & 16384) != 0);
            this.checkBoxSWBit15.Checked = ((sw & 32768) != 0);
        }

        /// <summary>
        /// A mode value not listed leaves all three labels as the last call or the designer set
        /// them. Cases 0 and 4 give the same text as the designer defaults.
        /// </summary>
        public void setText(int opmode) {
            switch (opmode) {
                case 0:
                    this.checkBoxSWBit10.Text = ("10 - target reached");
                    this.checkBoxSWBit12.Text = ("12 - oms 12");
                    this.checkBoxSWBit13.Text = ("13 - oms 13");
                    break;
                case 1:
                    this.checkBoxSWBit10.Text = ("10 - target reached");
                    this.checkBoxSWBit12.Text = ("12 - set-point ack");
                    this.checkBoxSWBit13.Text = ("13 - following error");
                    break;
                case 6:
                    this.checkBoxSWBit10.Text = ("10 - target reached");
                    this.checkBoxSWBit12.Text = ("12 - homing attained");
                    this.checkBoxSWBit13.Text = ("13 - homing error");
                    break;
                case 3:
                    this.checkBoxSWBit10.Text = ("10 - target reached");
                    this.checkBoxSWBit12.Text = ("12 - speed equal 0");
                    this.checkBoxSWBit13.Text = ("13 - max slippage");
                    break;
                case 4:
                    this.checkBoxSWBit10.Text = ("10 - target reached");
                    this.checkBoxSWBit12.Text = ("12 - oms 12");
                    this.checkBoxSWBit13.Text = ("13 - oms 13");
                    break;
                case 8:
                    this.checkBoxSWBit10.Text = ("10 - reserved");
                    this.checkBoxSWBit12.Text = ("12 - drive follows cmd value");
                    this.checkBoxSWBit13.Text = ("13 - following error");
                    break;
                case 9:
                    this.checkBoxSWBit10.Text = ("10 - reserved");
                    this.checkBoxSWBit12.Text = ("12 - drive follows comd value");
                    this.checkBoxSWBit13.Text = ("13 - reserved");
                    break;
                case 7:
                    this.checkBoxSWBit10.Text = ("10 - target reached");
                    this.checkBoxSWBit12.Text = ("12 - ip mode active");
                    this.checkBoxSWBit13.Text = ("13 - following error");
                    break;
            }
        }

        /// <summary>
        /// The container, if any, is disposed before the base class releases the control's own
        /// handle and children.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid places bit 15 at the top left and bit 0 at the bottom right, so column c and
        /// row r hold bit (3 − c) × 4 + (3 − r). For example, column 1, row 1 gives 2 × 4 + 2 = 10,
        /// which is checkBoxSWBit10. Layout is suspended on the panel and the control while
        /// children are added, then resumed, so the panel arranges its cells once instead of once
        /// per added box.
        /// </summary>
        private void InitializeComponent() {
            this.labelStatusWord = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxSWBit0 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit4 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit8 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit1 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit5 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit9 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit2 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit6 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit10 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit3 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit7 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit11 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit15 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit14 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit13 = new System.Windows.Forms.CheckBox();
            this.checkBoxSWBit12 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // labelStatusWord
            //
            this.labelStatusWord.AutoSize = true;
            this.labelStatusWord.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStatusWord.Location = new System.Drawing.Point(275, 11);
            this.labelStatusWord.Name = "labelStatusWord";
            this.labelStatusWord.Size = new System.Drawing.Size(64, 14);
            this.labelStatusWord.TabIndex = 106;
            this.labelStatusWord.Text = "Statusword";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit0, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit4, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit8, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit9, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit10, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit7, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit11, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit15, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit14, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit13, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxSWBit12, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 28);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(615, 104);
            this.tableLayoutPanel1.TabIndex = 105;
            //
            // checkBoxSWBit0
            //
            this.checkBoxSWBit0.AutoSize = true;
            this.checkBoxSWBit0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit0.Location = new System.Drawing.Point(453, 84);
            this.checkBoxSWBit0.Name = "checkBoxSWBit0";
            this.checkBoxSWBit0.Size = new System.Drawing.Size(133, 18);
            this.checkBoxSWBit0.TabIndex = 15;
            this.checkBoxSWBit0.Text = "0 - ready to switch on";
            this.checkBoxSWBit0.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit4
            //
            this.checkBoxSWBit4.AutoSize = true;
            this.checkBoxSWBit4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit4.Location = new System.Drawing.Point(303, 84);
            this.checkBoxSWBit4.Name = "checkBoxSWBit4";
            this.checkBoxSWBit4.Size = new System.Drawing.Size(118, 18);
            this.checkBoxSWBit4.TabIndex = 14;
            this.checkBoxSWBit4.Text = "4 - voltage enabled";
            this.checkBoxSWBit4.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit8
            //
            this.checkBoxSWBit8.AutoSize = true;
            this.checkBoxSWBit8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit8.Location = new System.Drawing.Point(153, 84);
            this.checkBoxSWBit8.Name = "checkBoxSWBit8";
            this.checkBoxSWBit8.Size = new System.Drawing.Size(65, 18);
            this.checkBoxSWBit8.TabIndex = 13;
            this.checkBoxSWBit8.Text = "8 - ms 8";
            this.checkBoxSWBit8.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit1
            //
            this.checkBoxSWBit1.AutoSize = true;
            this.checkBoxSWBit1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit1.Location = new System.Drawing.Point(453, 57);
            this.checkBoxSWBit1.Name = "checkBoxSWBit1";
            this.checkBoxSWBit1.Size = new System.Drawing.Size(102, 18);
            this.checkBoxSWBit1.TabIndex = 12;
            this.checkBoxSWBit1.Text = "1 - switched on";
            this.checkBoxSWBit1.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit5
            //
            this.checkBoxSWBit5.AutoSize = true;
            this.checkBoxSWBit5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit5.Location = new System.Drawing.Point(303, 57);
            this.checkBoxSWBit5.Name = "checkBoxSWBit5";
            this.checkBoxSWBit5.Size = new System.Drawing.Size(91, 18);
            this.checkBoxSWBit5.TabIndex = 11;
            this.checkBoxSWBit5.Text = "5 - quick stop";
            this.checkBoxSWBit5.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit9
            //
            this.checkBoxSWBit9.AutoSize = true;
            this.checkBoxSWBit9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit9.Location = new System.Drawing.Point(153, 57);
            this.checkBoxSWBit9.Name = "checkBoxSWBit9";
            this.checkBoxSWBit9.Size = new System.Drawing.Size(75, 18);
            this.checkBoxSWBit9.TabIndex = 10;
            this.checkBoxSWBit9.Text = "9 - remote";
            this.checkBoxSWBit9.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit2
            //
            this.checkBoxSWBit2.AutoSize = true;
            this.checkBoxSWBit2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit2.Location = new System.Drawing.Point(453, 30);
            this.checkBoxSWBit2.Name = "checkBoxSWBit2";
            this.checkBoxSWBit2.Size = new System.Drawing.Size(128, 18);
            this.checkBoxSWBit2.TabIndex = 9;
            this.checkBoxSWBit2.Text = "2 - operation enabled";
            this.checkBoxSWBit2.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit6
            //
            this.checkBoxSWBit6.AutoSize = true;
            this.checkBoxSWBit6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit6.Location = new System.Drawing.Point(303, 30);
            this.checkBoxSWBit6.Name = "checkBoxSWBit6";
            this.checkBoxSWBit6.Size = new System.Drawing.Size(133, 18);
            this.checkBoxSWBit6.TabIndex = 8;
            this.checkBoxSWBit6.Text = "6 - switch on disabled";
            this.checkBoxSWBit6.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit10
            //
            this.checkBoxSWBit10.AutoSize = true;
            this.checkBoxSWBit10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit10.Location = new System.Drawing.Point(153, 30);
            this.checkBoxSWBit10.Name = "checkBoxSWBit10";
            this.checkBoxSWBit10.Size = new System.Drawing.Size(119, 18);
            this.checkBoxSWBit10.TabIndex = 7;
            this.checkBoxSWBit10.Text = "10 - target reached";
            this.checkBoxSWBit10.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit3
            //
            this.checkBoxSWBit3.AutoSize = true;
            this.checkBoxSWBit3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit3.Location = new System.Drawing.Point(453, 3);
            this.checkBoxSWBit3.Name = "checkBoxSWBit3";
            this.checkBoxSWBit3.Size = new System.Drawing.Size(63, 18);
            this.checkBoxSWBit3.TabIndex = 6;
            this.checkBoxSWBit3.Text = "3 - fault";
            this.checkBoxSWBit3.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit7
            //
            this.checkBoxSWBit7.AutoSize = true;
            this.checkBoxSWBit7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit7.Location = new System.Drawing.Point(303, 3);
            this.checkBoxSWBit7.Name = "checkBoxSWBit7";
            this.checkBoxSWBit7.Size = new System.Drawing.Size(82, 18);
            this.checkBoxSWBit7.TabIndex = 5;
            this.checkBoxSWBit7.Text = "7 - warning";
            this.checkBoxSWBit7.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit11
            //
            this.checkBoxSWBit11.AutoSize = true;
            this.checkBoxSWBit11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit11.Location = new System.Drawing.Point(153, 3);
            this.checkBoxSWBit11.Name = "checkBoxSWBit11";
            this.checkBoxSWBit11.Size = new System.Drawing.Size(134, 18);
            this.checkBoxSWBit11.TabIndex = 4;
            this.checkBoxSWBit11.Text = "11 - internal limit active";
            this.checkBoxSWBit11.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit15
            //
            this.checkBoxSWBit15.AutoSize = true;
            this.checkBoxSWBit15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit15.Location = new System.Drawing.Point(3, 3);
            this.checkBoxSWBit15.Name = "checkBoxSWBit15";
            this.checkBoxSWBit15.Size = new System.Drawing.Size(124, 18);
            this.checkBoxSWBit15.TabIndex = 0;
            this.checkBoxSWBit15.Text = "15 - ms drive homed";
            this.checkBoxSWBit15.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit14
            //
            this.checkBoxSWBit14.AutoSize = true;
            this.checkBoxSWBit14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit14.Location = new System.Drawing.Point(3, 30);
            this.checkBoxSWBit14.Name = "checkBoxSWBit14";
            this.checkBoxSWBit14.Size = new System.Drawing.Size(77, 18);
            this.checkBoxSWBit14.TabIndex = 1;
            this.checkBoxSWBit14.Text = "14 - ms 14";
            this.checkBoxSWBit14.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit13
            //
            this.checkBoxSWBit13.AutoSize = true;
            this.checkBoxSWBit13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit13.Location = new System.Drawing.Point(3, 57);
            this.checkBoxSWBit13.Name = "checkBoxSWBit13";
            this.checkBoxSWBit13.Size = new System.Drawing.Size(83, 18);
            this.checkBoxSWBit13.TabIndex = 2;
            this.checkBoxSWBit13.Text = "13 - oms 13";
            this.checkBoxSWBit13.UseVisualStyleBackColor = true;
            //
            // checkBoxSWBit12
            //
            this.checkBoxSWBit12.AutoSize = true;
            this.checkBoxSWBit12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxSWBit12.Location = new System.Drawing.Point(3, 84);
            this.checkBoxSWBit12.Name = "checkBoxSWBit12";
            this.checkBoxSWBit12.Size = new System.Drawing.Size(83, 18);
            this.checkBoxSWBit12.TabIndex = 3;
            this.checkBoxSWBit12.Text = "12 - oms 12";
            this.checkBoxSWBit12.UseVisualStyleBackColor = true;
            //
            // ControlStatusword
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelStatusWord);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ControlStatusword";
            this.Size = new System.Drawing.Size(628, 144);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
