/*
 * Base class for Windows Forms user controls in the drive utilities. It gives them empty start,
 * stop and Localize hooks to override, a read of the global communication flag, and helpers for
 * tooltips, context help and a communication error box. The help and tooltip helpers act only once
 * the public helpProvider and toolTip fields are set, since nothing here assigns them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;
using Microsoft.Win32;
using MotionControlInterface.GlobalResources.LocalizedText;
using MotionControlInterface.GlobalResources;



namespace MotionControlInterface.Drive.Utilities.GUI
{
    public class ControlTemplate : UserControl { 

        public EventHandler backButtonClick;

        public HelpProvider helpProvider;
        public ToolTip toolTip;

        private System.ComponentModel.IContainer components = null;

        public virtual void start()
        {

        }
        
        public virtual void stop()
        {

        }

        public virtual void Localize()
        {
        }

        // The calling control should check first, if communication is active.
        public bool IsCommunicationActive
        {
            get
            {
                // Reads a static flag, so every instance sees the same connection state.
                return FormMain.CommConnectionActive;
            }
        }
        public ControlTemplate()
        {
            InitializeComponent();
        }


        public void SetToolTip(System.Windows.Forms.Control cont, string caption)
        {
            if (toolTip != null)
            {
                toolTip.SetToolTip(cont, caption);
            }
        }


        public void SetControlHelp(System.Windows.Forms.Control cont,int objectKey)
        {

            if (helpProvider != null)
            {
                helpProvider.SetShowHelp(cont, true);
                // With the Topic navigator, F1 on the control opens the page named by the keyword,
                // which is the URL looked up from objectKey.
                helpProvider.SetHelpNavigator(cont, HelpNavigator.Topic);
                helpProvider.SetHelpKeyword(cont, HelpSupport.GetURLFromObjectKey(objectKey));
                // Tooltip text comes from the same object key, so hover text matches the help
                // page; it appears only if toolTip is also set.
                SetToolTip(cont, HelpSupport.GetHelpStringFromObjectKey(objectKey));
             }
        }

        public void ShowCommError()
        {
            MessageBox.Show(LocalizedText.Txt_ErrorMessage_Communication, LocalizedText.Txt_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the container made in InitializeComponent; only the managed pass, with
            // disposing true, releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
