/*
 * A dialog that builds combined firmware files from an FPGA configuration (.sof) file and an ELF
 * file. Browse buttons fill in the input files, a batch file and an output folder, and each choice
 * is saved in ApplicationSettings. Generate checks that the three input files exist and writes a
 * sh script into the output folder. It then runs the batch file with that script's path and shows
 * the batch file's standard output. Every output path is a static field that buildPaths derives
 * from the output-path text box, so these paths must be rebuilt before they are used.
 */
namespace MotionControlInterface
{
    using MotionControlInterface.Drive.Utilities;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public class FormFirmwareGenerator : Form
    {
        /// <summary>
        /// These names are joined to the output folder. Only FirmwareBinary.bin and
        /// FirmwareFlash.flash survive a run: the script removes both .bin parts, and the Generate
        /// handler deletes the two flash parts and the hardware binary.
        /// </summary>
        private static string HARDWARE_SREC_FILE_NAME = "WIDriveHardware.flash";
        private static string SOFTWARE_SREC_FILE_NAME = "WIDriveSoftware.flash";
        private static string HARDWARE_BINARY_FILE_NAME = "HardwareBinary.bin";
        private static string SOFTWARE_BINARY_FILE_NAME = "SoftwareBinary.bin";
        private static string FIRMWARE_BINARY_FILE_NAME = "FirmwareBinary.bin";
        private static string FIRMWARE_FLASH_FILE_NAME = "FirmwareFlash.flash";
        private Button buttonBrowseHardware;
        private Button buttonBrowseOutputPath;
        private Button buttonBrowseShellFile;
        private Button buttonBrowseSoftware;
        private Button buttonGenerate;
        private IContainer components;
        /// <summary>
        /// These paths are static, so every instance of the form shares them, and the most recent
        /// buildPaths call wins.
        /// </summary>
        private static string directoryName;
        private static string firmwareBinFileName;
        private static string firmwareFlashFileName;
        private static string hardwareBinFileName;
        private static string hardwareFlashFileName;
        private Label labelHardwareFile;
        private Label labelOutputPath;
        private Label labelShellFile;
        private Label labelSoftware;
        private static string scriptFileName;
        private static string softwareBinFileName;
        private static string softwareFlashFileName;
        private TextBox textBoxHardwareFile;
        private TextBox textBoxOutput;
        private TextBox textBoxOutputPath;
        private TextBox textBoxShellFile;
        private TextBox textBoxSoftwareFile;

        public FormFirmwareGenerator()
        {
            // This sets the culture of the calling thread, not just of this form, and it stays in
            // effect after the dialog closes.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
            this.InitializeComponent();
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            // The form has a fixed border and equal minimum and maximum sizes, so the user cannot
            // resize it.
            base.MaximumSize = base.MinimumSize = base.Size;
            this.textBoxHardwareFile.Text = ApplicationSettings.FIRMWAREUPDATE_SOF_FILE;
            this.textBoxSoftwareFile.Text = ApplicationSettings.FIRMWAREUPDATE_ELF_FILE;
            this.textBoxShellFile.Text = ApplicationSettings.FIRMWAREUPDATE_SHELL_FILE;
            this.textBoxOutputPath.Text = ApplicationSettings.FIRMWAREUPDATE_OUTPUT_PATH;
            // All working paths are built from the output folder as it stands when the dialog
            // opens, and again whenever a new folder is browsed. For example, "c:/out" gives
            // "c:/out/WIDriveHardware.flash" and "c:/out/GenerationScript.sh".
            buildPaths();
        }

        /// <summary>
        /// Reads the output folder from the text box as it is at call time. Text typed into the box
        /// by hand has no effect until buildPaths runs again. An empty box gives root-relative
        /// paths such as "/GenerationScript.sh".
        /// </summary>
        private void buildPaths()
        {
            directoryName = this.textBoxOutputPath.Text;
            scriptFileName = directoryName + @"/GenerationScript.sh";
            hardwareFlashFileName = directoryName + "/" + HARDWARE_SREC_FILE_NAME;
            softwareFlashFileName = directoryName + "/" + SOFTWARE_SREC_FILE_NAME;
            hardwareBinFileName = directoryName + "/" + HARDWARE_BINARY_FILE_NAME;
            softwareBinFileName = directoryName + "/" + SOFTWARE_BINARY_FILE_NAME;
            firmwareBinFileName = directoryName + "/" + FIRMWARE_BINARY_FILE_NAME;
            firmwareFlashFileName = directoryName + "/" + FIRMWARE_FLASH_FILE_NAME;       
        }

        private void buttonBrowseHardware_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "SOF-File (*.sof)|*.sof";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Forward slashes let the path go into the sh script unchanged, and every "C:"
                    // is lowercased. For example, "C:\fw\top.sof" becomes "c:/fw/top.sof". Other
                    // drive letters keep their case.
                    this.textBoxHardwareFile.Text = dialog.FileName.Replace("\\", "/").Replace("C:", "c:");
                    ApplicationSettings.FIRMWAREUPDATE_SOF_FILE = this.textBoxHardwareFile.Text;
                }
            }
        }

        private void buttonBrowseOutputPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "Select the target folder for the Generated Firmware files";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Same normalization as the file pickers, so the folder can be used in the
                // generated script.
                this.textBoxOutputPath.Text = dialog.SelectedPath.Replace(@"\", "/").Replace("C:", "c:");
                ApplicationSettings.FIRMWAREUPDATE_OUTPUT_PATH = this.textBoxOutputPath.Text;
                // Rebuilding here makes the next Generate write to the newly chosen folder.
                buildPaths();
            }
        }

        private void buttonBrowseShellFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The picked batch file is the program that Generate runs, with the script path as
                // its argument.
                dialog.Filter = "bat-File (*.bat)|*.bat";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.textBoxShellFile.Text = dialog.FileName.Replace("\\", "/").Replace("C:", "c:");
                    ApplicationSettings.FIRMWAREUPDATE_SHELL_FILE = this.textBoxShellFile.Text;
                }
            }
        }

        private void buttonBrowseSoftware_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "ELF-File (*.elf)|*.elf";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.textBoxSoftwareFile.Text = dialog.FileName.Replace("\\", "/").Replace("C:", "c:");
                    ApplicationSettings.FIRMWAREUPDATE_ELF_FILE = this.textBoxSoftwareFile.Text;
                }
            }
        }

        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            string output = string.Empty;
            // The three checks run in order, and only the first missing file is reported and
            // selected. The output folder is not checked here, because GenerateShellScript creates
            // it.
            if (!File.Exists(this.textBoxHardwareFile.Text))
            {
                MessageBox.Show("Invalid SOF-File name!! Please provide correct filename", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.textBoxHardwareFile.Focus();
                this.textBoxHardwareFile.SelectAll();
            }
            else if (!File.Exists(this.textBoxSoftwareFile.Text))
            {
                MessageBox.Show("Invalid ELF-File name!! Please provide correct filename", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.textBoxSoftwareFile.Focus();
                this.textBoxSoftwareFile.SelectAll();
            }
            else if (!File.Exists(this.textBoxShellFile.Text))
            {
                MessageBox.Show("Invalid bat-File name!! Please provide correct filename", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.textBoxShellFile.Focus();
                this.textBoxShellFile.SelectAll();
            }
            else
            {
                // Returns the script's path, or the literal "Error" if writing the script failed.
                string scriptFileString = this.GenerateShellScript();               
                if (scriptFileString.Contains("Error"))
                {
                    this.textBoxOutput.AppendText("\nError Creating Script File.");
                }
                else
                {
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.FileName = this.textBoxShellFile.Text;
                    // Redirecting standard output requires UseShellExecute to be false.
                    info.UseShellExecute = false;
                    info.RedirectStandardOutput = true;
                    // The batch file receives the script path as its only argument, quoted so a
                    // path with spaces stays one argument.
                    info.Arguments = "\"" + scriptFileString + "\"";
                    Process process = System.Diagnostics.Process.Start(info);
                    // The output is read to the end before WaitForExit, so a full output pipe
                    // cannot leave both processes waiting. The UI thread blocks until the batch
                    // file exits.
                    output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    this.textBoxOutput.Text = output;

                    // File.Delete does nothing for a file that does not exist, so this cleanup
                    // also runs when a tool step failed. It does not stop a later check from
                    // reporting the failure.
                    File.Delete(hardwareFlashFileName);
                    File.Delete(softwareFlashFileName);
                    File.Delete(hardwareBinFileName);

                    // Success is judged only by the two converters' "Done" markers in the captured
                    // output. The objcopy, cat and bin2flash steps are not checked.
                    if (!output.Contains("sof2flash: Done") || !(output.Contains("elf2flash: Done")))
                        MessageBox.Show("Unknown error during firmware generation!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // Forces a repaint of the output box.
                    this.textBoxOutput.Refresh();
                }
            }
        }

        private string GenerateShellScript()
        {
            DateTime dateTime = System.DateTime.Now;
            string hardwareFile = this.textBoxHardwareFile.Text;
            string softwareFile = this.textBoxSoftwareFile.Text;
           
            try
            {
                // Creates the output folder, including any missing parent folders, if it does not
                // exist yet.
                if (!Directory.Exists(directoryName))
                   Directory.CreateDirectory(directoryName);

                // File.Create overwrites a script left over from an earlier run.
                using (FileStream fileStream = File.Create(scriptFileName))
                {
                    using (StreamWriter writer = new StreamWriter(fileStream))
                    {                
                        writer.WriteLine("#!/bin/sh");
                        writer.WriteLine("#");
                        writer.WriteLine("# This file was automatically generated.");
                        writer.WriteLine("#");
                        writer.WriteLine("\n");
                        writer.WriteLine("#");
                        writer.WriteLine("# Converting SOF File: " + hardwareFile + " to: " + hardwareFlashFileName);
                        writer.WriteLine("#");
                        // The hardware image is converted first, because the next step passes it
                        // to elf2flash with --after, which places the software image after the
                        // hardware image.
                        writer.WriteLine("$SOPC_KIT_NIOS2/bin/sof2flash --input=\"" + hardwareFile + "\" --output=\"" + hardwareFlashFileName + "\" --epcs --verbose");
                        writer.WriteLine("\n");
                        writer.WriteLine("#");
                        writer.WriteLine("# Converting ELF File: " + softwareFile + " to: " + softwareFlashFileName);
                        writer.WriteLine("#");
                        writer.WriteLine("$SOPC_KIT_NIOS2/bin/elf2flash --input=\"" + softwareFile + "\" --output=\"" + softwareFlashFileName + "\" --after=\"" + hardwareFlashFileName + "\" --epcs --verbose");
                        writer.WriteLine("\n");
                        writer.WriteLine("#");
                        writer.WriteLine("# Converting the Hardware Flash File in to bin file.");
                        writer.WriteLine("#");
                        // objcopy turns each srec-format flash file into a raw binary, so the two
                        // images can be joined byte for byte.
                        writer.WriteLine("$SOPC_KIT_NIOS2/bin/gnu/H-i686-mingw32/bin/nios2-elf-objcopy -I srec -O binary \"" + hardwareFlashFileName + "\" \"" + hardwareBinFileName + "\"");
                        writer.WriteLine("\n");
                        writer.WriteLine("#");
                        writer.WriteLine("# Converting the Software flash file in to bin file. ");
                        writer.WriteLine("#");
                        writer.WriteLine("$SOPC_KIT_NIOS2/bin/gnu/H-i686-mingw32/bin/nios2-elf-objcopy -I srec -O binary \"" + softwareFlashFileName + "\" \"" + softwareBinFileName + "\"");
                        writer.WriteLine("\n");
                        writer.WriteLine("#");
                        writer.WriteLine("# Concatenate the Hardware and Software bin files in to one file.");
                        writer.WriteLine("#");
                        // The hardware binary comes before the software binary in the combined
                        // file, matching the order of the two flash images.
                        writer.WriteLine("cat \"" + hardwareBinFileName + "\" \"" + softwareBinFileName + "\" > \"" + firmwareBinFileName + "\"");
                        writer.WriteLine("rm \"" + hardwareBinFileName + "\"");
                        writer.WriteLine("rm \"" + softwareBinFileName + "\"");                        
                        // The combined binary is converted back into a single flash file starting
                        // at location 0x0.
                        writer.WriteLine("$SOPC_KIT_NIOS2/bin/bin2flash --input=\"" + firmwareBinFileName + "\" --output=\"" + firmwareFlashFileName + "\" --location=0x0 --verbose");
                    }
                }
            }
            catch(Exception e)
            {
                MessageBox.Show("Error Creating script File\n" + e.Message);
                return "Error";
            }
            return scriptFileName;
        }

        /// <summary>
        /// Disposes the designer's components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

         /// <summary>
         /// Designer layout: it creates and positions the controls, wires each button's Click event
         /// to its handler, and loads the window icon from the form's resources.
         /// </summary>
         private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFirmwareGenerator));
            this.textBoxHardwareFile = new TextBox();
            this.buttonBrowseHardware = new Button();
            this.textBoxSoftwareFile = new TextBox();
            this.buttonBrowseSoftware = new Button();
            this.labelSoftware = new Label();
            this.labelHardwareFile = new Label();
            this.buttonGenerate = new Button();
            this.textBoxOutput = new TextBox();
            this.textBoxOutputPath = new TextBox();
            this.labelOutputPath = new Label();
            this.buttonBrowseOutputPath = new Button();
            this.textBoxShellFile = new TextBox();
            this.labelShellFile = new Label();
            this.buttonBrowseShellFile = new Button();
            base.SuspendLayout();
            this.textBoxHardwareFile.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxHardwareFile.Location = new Point(0x89, 6);
            this.textBoxHardwareFile.Name = "textBoxHardwareFile";
            this.textBoxHardwareFile.Size = new Size(0x1b6, 20);
            this.textBoxHardwareFile.TabIndex = 0;
            this.buttonBrowseHardware.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonBrowseHardware.Location = new Point(0x245, 6);
            this.buttonBrowseHardware.Name = "buttonBrowseHardware";
            this.buttonBrowseHardware.Size = new Size(0x4b, 20);
            this.buttonBrowseHardware.TabIndex = 1;
            this.buttonBrowseHardware.Text = "Browse";
            this.buttonBrowseHardware.UseVisualStyleBackColor = true;
            this.buttonBrowseHardware.Click += new EventHandler(this.buttonBrowseHardware_Click);
            this.textBoxSoftwareFile.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxSoftwareFile.Location = new Point(0x89, 0x20);
            this.textBoxSoftwareFile.Name = "textBoxSoftwareFile";
            this.textBoxSoftwareFile.Size = new Size(0x1b6, 20);
            this.textBoxSoftwareFile.TabIndex = 0;
            this.buttonBrowseSoftware.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonBrowseSoftware.Location = new Point(0x245, 0x20);
            this.buttonBrowseSoftware.Name = "buttonBrowseSoftware";
            this.buttonBrowseSoftware.Size = new Size(0x4b, 20);
            this.buttonBrowseSoftware.TabIndex = 1;
            this.buttonBrowseSoftware.Text = "Browse";
            this.buttonBrowseSoftware.UseVisualStyleBackColor = true;
            this.buttonBrowseSoftware.Click += new EventHandler(this.buttonBrowseSoftware_Click);
            this.labelSoftware.AutoSize = true;
            this.labelSoftware.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelSoftware.Location = new Point(12, 0x23);
            this.labelSoftware.Name = "labelSoftware";
            this.labelSoftware.Size = new Size(0x4b, 14);
            this.labelSoftware.TabIndex = 2;
            this.labelSoftware.Text = "Nios II ELF File";
            this.labelHardwareFile.AutoSize = true;
            this.labelHardwareFile.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelHardwareFile.Location = new Point(12, 9);
            this.labelHardwareFile.Name = "labelHardwareFile";
            this.labelHardwareFile.Size = new Size(120, 14);
            this.labelHardwareFile.TabIndex = 2;
            this.labelHardwareFile.Text = "FPGA Configuration File";
            this.buttonGenerate.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonGenerate.Location = new Point(15, 0x1e1);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new Size(0x90, 0x17);
            this.buttonGenerate.TabIndex = 3;
            this.buttonGenerate.Text = "Generate Firmware Files";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new EventHandler(this.buttonGenerate_Click);
            this.textBoxOutput.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxOutput.Location = new Point(15, 110);
            this.textBoxOutput.Multiline = true;
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.ScrollBars = ScrollBars.Vertical;
            this.textBoxOutput.Size = new Size(0x281, 0x16d);
            this.textBoxOutput.TabIndex = 4;
            this.textBoxOutputPath.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxOutputPath.Location = new Point(0x89, 0x3a);
            this.textBoxOutputPath.Name = "textBoxOutputPath";
            this.textBoxOutputPath.Size = new Size(0x1b6, 20);
            this.textBoxOutputPath.TabIndex = 5;
            this.labelOutputPath.AutoSize = true;
            this.labelOutputPath.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelOutputPath.Location = new Point(12, 0x3d);
            this.labelOutputPath.Name = "labelOutputPath";
            this.labelOutputPath.Size = new Size(0x3f, 14);
            this.labelOutputPath.TabIndex = 6;
            this.labelOutputPath.Text = "Output Path";
            this.buttonBrowseOutputPath.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonBrowseOutputPath.Location = new Point(0x245, 0x3a);
            this.buttonBrowseOutputPath.Name = "buttonBrowseOutputPath";
            this.buttonBrowseOutputPath.Size = new Size(0x4b, 20);
            this.buttonBrowseOutputPath.TabIndex = 7;
            this.buttonBrowseOutputPath.Text = "Browse";
            this.buttonBrowseOutputPath.UseVisualStyleBackColor = true;
            this.buttonBrowseOutputPath.Click += new EventHandler(this.buttonBrowseOutputPath_Click);
            this.textBoxShellFile.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.textBoxShellFile.Location = new Point(0x89, 0x54);
            this.textBoxShellFile.Name = "textBoxShellFile";
            this.textBoxShellFile.Size = new Size(0x1b6, 20);
            this.textBoxShellFile.TabIndex = 8;
            this.labelShellFile.AutoSize = true;
            this.labelShellFile.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelShellFile.Location = new Point(12, 0x57);
            this.labelShellFile.Name = "labelShellFile";
            this.labelShellFile.Size = new Size(0x2f, 14);
            this.labelShellFile.TabIndex = 9;
            this.labelShellFile.Text = "Shell file";
            this.buttonBrowseShellFile.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.buttonBrowseShellFile.Location = new Point(0x245, 0x54);
            this.buttonBrowseShellFile.Name = "buttonBrowseShellFile";
            this.buttonBrowseShellFile.Size = new Size(0x4b, 20);
            this.buttonBrowseShellFile.TabIndex = 10;
            this.buttonBrowseShellFile.Text = "Browse";
            this.buttonBrowseShellFile.UseVisualStyleBackColor = true;
            this.buttonBrowseShellFile.Click += new EventHandler(this.buttonBrowseShellFile_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2aa, 0x206);
            base.Controls.Add(this.buttonBrowseShellFile);
            base.Controls.Add(this.labelShellFile);
            base.Controls.Add(this.textBoxShellFile);
            base.Controls.Add(this.buttonBrowseOutputPath);
            base.Controls.Add(this.labelOutputPath);
            base.Controls.Add(this.textBoxOutputPath);
            base.Controls.Add(this.textBoxOutput);
            base.Controls.Add(this.buttonGenerate);
            base.Controls.Add(this.labelSoftware);
            base.Controls.Add(this.labelHardwareFile);
            base.Controls.Add(this.buttonBrowseSoftware);
            base.Controls.Add(this.buttonBrowseHardware);
            base.Controls.Add(this.textBoxSoftwareFile);
            base.Controls.Add(this.textBoxHardwareFile);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "FormFirmwareGenerator";
            this.Text = "syvevan Drive - Firmware generator";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
