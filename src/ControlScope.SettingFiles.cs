/*
 * Saves, loads and deletes named scope setting files in the folder ScopeSettingsAppDataLocation,
 * one file per name typed or picked in comboBoxSettingNames. Each file holds seven text lines, one
 * per group of scope controls. Each line starts with a keyword, followed by semicolon-separated
 * values for up to five channels. Saving writes the lines from the current control states, and
 * loading parses them back into the same controls in the same field order, so the writer and the
 * reader must change together. Saving and deleting rebuild the combo box list from the folder's
 * file names afterwards.
 */
using System;
using ColorComboTestApp;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface
{
    public partial class ControlScope
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when no designer-created component needs disposing; managed parts
            // are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads only when a file in the settings folder has exactly the combo box text as its name
        /// (ordinal, case-sensitive comparison) and the user confirms the warning; with no match
        /// nothing happens and no message is shown.
        /// </summary>
        private void buttonLoadSetting_Click(object sender, System.EventArgs e)
        {
            string[] settings = System.IO.Directory.GetFiles(ScopeSettingsAppDataLocation);
            // Declared outside the using block so the catch handler can still reach the reader and
            // close it if parsing fails.
            System.IO.StreamReader scopeSettingsStream = null;
            for (int i = 0; i < settings.Length; i++)
            {
                if (System.IO.Path.GetFileName(settings[i]) == comboBoxSettingNames.Text)
                {
                    System.Windows.Forms.DialogResult warningInfo = System.Windows.Forms.MessageBox.Show(LocalizedText.Txt_Warning_Scope_User_Load_Overwrite, LocalizedText.Txt_Warning_Caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (warningInfo == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // The path is plain string concatenation, so
                            // ScopeSettingsAppDataLocation has to end with a directory separator
                            // to name the same file that GetFiles listed.
                            using (System.IO.StreamReader sr = scopeSettingsStream = new System.IO.StreamReader(ScopeSettingsAppDataLocation + comboBoxSettingNames.Text))
                            {
                                string CurrentLine = String.Empty;
                                // Lines are read until end of file. A line matching none of the
                                // keywords is skipped, and a group missing from the file leaves
                                // those controls unchanged.
                                while ((CurrentLine = sr.ReadLine()) != null)
                                {
                                    // Each test looks for its keyword anywhere in the trimmed line
                                    // and the first matching branch wins, so the order of these
                                    // tests decides which parser handles a line whose values
                                    // happen to contain another keyword.
                                    if (CurrentLine.Trim().Contains("Sources"))
                                    {
                                        // Field 0 is the keyword and fields 1 to 5 belong to
                                        // channels 1 to 5; e.g. "Sources;0;3;1;2;4" selects index
                                        // 0 for channel 1 and index 4 for channel 5. A missing
                                        // field or an index outside the combo box's item range
                                        // throws and lands in the catch.
                                        string[] Source = CurrentLine.Split(new char[] { ';' });
                                        comboBoxSourceChannel1.SelectedIndex = System.Convert.ToInt32(Source[1].Trim());
                                        comboBoxSourceChannel2.SelectedIndex = System.Convert.ToInt32(Source[2].Trim());
                                        comboBoxSourceChannel3.SelectedIndex = System.Convert.ToInt32(Source[3].Trim());
                                        comboBoxSourceChannel4.SelectedIndex = System.Convert.ToInt32(Source[4].Trim());
                                        comboBoxSourceChannel5.SelectedIndex = System.Convert.ToInt32(Source[5].Trim());
                                    }
                                    else if (CurrentLine.Trim().Contains("Visible"))
                                    {
                                        string[] VisibleDatas = CurrentLine.Split(new char[] { ';' });
                                        // Convert.ToBoolean accepts the "True"/"False" text that
                                        // bool concatenation produces when saving, ignoring case.
                                        checkBoxVisible1.Checked = System.Convert.ToBoolean(VisibleDatas[1].Trim());
                                        checkBoxVisible2.Checked = System.Convert.ToBoolean(VisibleDatas[2].Trim());
                                        checkBoxVisible3.Checked = System.Convert.ToBoolean(VisibleDatas[3].Trim());
                                        checkBoxVisible4.Checked = System.Convert.ToBoolean(VisibleDatas[4].Trim());
                                        checkBoxVisible5.Checked = System.Convert.ToBoolean(VisibleDatas[5].Trim());
                                    }
                                    else if (CurrentLine.Trim().Contains("Active"))
                                    {
                                        string[] ActiveDatas = CurrentLine.Split(new char[] { ';' });
                                        checkBoxChannel1Active.Checked = System.Convert.ToBoolean(ActiveDatas[1].Trim());
                                        checkBoxChannel2Active.Checked = System.Convert.ToBoolean(ActiveDatas[2].Trim());
                                        checkBoxChannel3Active.Checked = System.Convert.ToBoolean(ActiveDatas[3].Trim());
                                        checkBoxChannel4Active.Checked = System.Convert.ToBoolean(ActiveDatas[4].Trim());
                                        checkBoxChannel5Active.Checked = System.Convert.ToBoolean(ActiveDatas[5].Trim());
                                    }
                                    else if (CurrentLine.Trim().Contains("Units"))
                                    {
                                        string[] Units = CurrentLine.Split(new char[] { ';' });
                                        comboBoxChannelUnits1.SelectedIndex = System.Convert.ToInt32(Units[1].Trim());
                                        comboBoxChannelUnits2.SelectedIndex = System.Convert.ToInt32(Units[2].Trim());
                                        comboBoxChannelUnits3.SelectedIndex = System.Convert.ToInt32(Units[3].Trim());
                                        comboBoxChannelUnits4.SelectedIndex = System.Convert.ToInt32(Units[4].Trim());
                                        comboBoxChannelUnits5.SelectedIndex = System.Convert.ToInt32(Units[5].Trim());
                                    }
                                    else if (CurrentLine.Trim().Contains("Timing"))
                                    {
                                        string[] Timing = CurrentLine.Split(new char[] { ';' });
                                        // Fields are sample count, sample time index, horizontal
                                        // trigger position text and the continuous recording flag,
                                        // e.g. "Timing;1000;2;10;False". A count outside the
                                        // numeric control's Minimum..Maximum range throws and ends
                                        // in the catch.
                                        numericUpDownNumberOfSamples.Value = System.Convert.ToInt32(Timing[1].Trim());
                                        comboBoxSampleTime.SelectedIndex = System.Convert.ToInt32(Timing[2].Trim());
                                        // The position text is copied exactly as stored, without
                                        // the trimming applied to the other fields.
                                        textBoxHorizontalTriggerPosition.Text = Timing[3];
                                        checkBoxContinuousRecording.Checked = System.Convert.ToBoolean(Timing[4].Trim());
                                    }
                                    else if (CurrentLine.Trim().Contains("Trigger"))
                                    {
                                        string[] Trigger = CurrentLine.Split(new char[] { ';' });
                                        // Fields are trigger source index, its unit index, slope
                                        // index and level text, e.g. "Trigger;1;0;1;2.5".
                                        comboBoxTriggerSource.SelectedIndex = System.Convert.ToInt32(Trigger[1].Trim());
                                        comboBoxTriggerSourceUnit.SelectedIndex = System.Convert.ToInt32(Trigger[2].Trim());
                                        comboBoxTriggerSlope.SelectedIndex = System.Convert.ToInt32(Trigger[3].Trim());
                                        textBoxTriggerLevel.Text = Trigger[4].Trim();
                                    }
                                    else if (CurrentLine.Trim().Contains("Colors"))
                                    {
                                        string[] Colors = CurrentLine.Split(new char[] { ';' });
                                        // Colors are stored by Color.Name and restored with
                                        // Color.FromName, so a known color such as Red comes back
                                        // by its name.
                                        colorComboBoxChannel1.SelectedColor = System.Drawing.Color.FromName(Colors[1]);
                                        colorComboBoxChannel2.SelectedColor = System.Drawing.Color.FromName(Colors[2]);
                                        colorComboBoxChannel3.SelectedColor = System.Drawing.Color.FromName(Colors[3]);
                                        colorComboBoxChannel4.SelectedColor = System.Drawing.Color.FromName(Colors[4]);
                                        colorComboBoxChannel5.SelectedColor = System.Drawing.Color.FromName(Colors[5]);
                                    }
                                }
                            }
                            // Reached only when the whole file was read without an exception; it
                            // switches the tab control to its first page.
                            tabControlScope.SelectedIndex = 0;
                        }
                        catch (Exception)
                        {
                            // Any failure while opening or parsing ends here: a missing file, too
                            // few fields, a bad number or bool, or an out-of-range index. Reading
                            // stops at the failing line, and the default-settings handler is then
                            // invoked with null sender and arguments.
                            System.Windows.Forms.MessageBox.Show("Error when reading scope settings!! Default settings will be loaded", "Read error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            buttonLoadDefaultSettings_Click(null, null);
                            if (scopeSettingsStream != null)
                            {
                                // Closing a reader that the using block has already disposed does
                                // nothing further.
                                scopeSettingsStream.Close();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the current control states to the file named by the combo box text, asking first
        /// when that name already exists in the settings folder; declining the warning returns
        /// without writing anything.
        /// </summary>
        private void buttonSaveSetting_Click(object sender, System.EventArgs e)
        {
            string[] settings = System.IO.Directory.GetFiles(ScopeSettingsAppDataLocation);
            System.IO.StreamWriter scopeSettingsStream = null;
            // Stays true unless an existing file has exactly the combo box text as its name; in
            // that case the overwrite warning is shown and the old file is deleted before writing.
            bool write_new = true;
            for (int i = 0; i < settings.Length; i++)
            {
                if (System.IO.Path.GetFileName(settings[i]) == comboBoxSettingNames.Text)
                {
                    write_new = false;
                    break;
                }
            }
            if (!write_new)
            {
                System.Windows.Forms.DialogResult warningInfo = System.Windows.Forms.MessageBox.Show(LocalizedText.Txt_Warning_Scope_User_Save_Overwrite, LocalizedText.Txt_Warning_Caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (!(warningInfo == System.Windows.Forms.DialogResult.Yes))
                {
                    return;
                }
            }
            try
            {
                if (!write_new)
                {
                    // The old file is removed first; the StreamWriter below then creates a new
                    // file at the same path.
                    System.IO.File.Delete(ScopeSettingsAppDataLocation + comboBoxSettingNames.Text);
                }
                scopeSettingsStream = new System.IO.StreamWriter(ScopeSettingsAppDataLocation + comboBoxSettingNames.Text);
                using (System.IO.StreamWriter sw = scopeSettingsStream)
                {
                    // Write current scope settings
                    string ScopeSources = "Sources;" + comboBoxSourceChannel1.SelectedIndex + ";" + comboBoxSourceChannel2.SelectedIndex +
                    ";" + comboBoxSourceChannel3.SelectedIndex + ";" + comboBoxSourceChannel4.SelectedIndex + ";" + comboBoxSourceChannel5.SelectedIndex;
                    // The loader matches lines by keyword, so line order does not matter to it,
                    // but the field order within each line must match the indices it reads.
                    scopeSettingsStream.WriteLine(ScopeSources);
                    // Booleans concatenate as "True" or "False", e.g.
                    // "Visible;True;True;False;True;False".
                    string ScopeVisibles = "Visible;" + checkBoxVisible1.Checked + ";" + checkBoxVisible2.Checked +
                       ";" + checkBoxVisible3.Checked + ";" + checkBoxVisible4.Checked + ";" + checkBoxVisible5.Checked;
                    scopeSettingsStream.WriteLine(ScopeVisibles);
                    string ScopeActives = "Active;" + checkBoxChannel1Active.Checked + ";" + checkBoxChannel2Active.Checked +
                       ";" + checkBoxChannel3Active.Checked + ";" + checkBoxChannel4Active.Checked + ";" + checkBoxChannel5Active.Checked;
                    scopeSettingsStream.WriteLine(ScopeActives);
                    string ScopeUnits = "Units;" + comboBoxChannelUnits1.SelectedIndex + ";" + comboBoxChannelUnits2.SelectedIndex +
                       ";" + comboBoxChannelUnits3.SelectedIndex + ";" + comboBoxChannelUnits4.SelectedIndex + ";" + comboBoxChannelUnits5.SelectedIndex;
                    scopeSettingsStream.WriteLine(ScopeUnits);
                    // Example: 1000 samples, sample time index 2, position text "10" and
                    // continuous recording off give "Timing;1000;2;10;False".
                    string ScopeTiming = "Timing;" + numericUpDownNumberOfSamples.Value + ";" + comboBoxSampleTime.SelectedIndex +
                       ";" + textBoxHorizontalTriggerPosition.Text + ";" + checkBoxContinuousRecording.Checked ;
                    scopeSettingsStream.WriteLine(ScopeTiming);
                    string ScopeTrigger = "Trigger;" + comboBoxTriggerSource.SelectedIndex + ";" + comboBoxTriggerSourceUnit.SelectedIndex +
                       ";" + comboBoxTriggerSlope.SelectedIndex + ";" + textBoxTriggerLevel.Text.Trim() ;
                    scopeSettingsStream.WriteLine(ScopeTrigger);
                    // For a known color, Color.Name is its name, which Color.FromName turns back
                    // into the same color on load.
                    string ScopeColors = "Colors;" + colorComboBoxChannel1.SelectedColor.Name + ";" + colorComboBoxChannel2.SelectedColor.Name +
                       ";" + colorComboBoxChannel3.SelectedColor.Name + ";" + colorComboBoxChannel4.SelectedColor.Name + ";" + colorComboBoxChannel5.SelectedColor.Name ;
                    scopeSettingsStream.WriteLine(ScopeColors);
                    scopeSettingsStream.Flush();
                    // Closed here so the file is complete before the folder is listed again below;
                    // the enclosing using disposes the writer once more on exit.
                    scopeSettingsStream.Close();
                    //update the setting name combobox
                    comboBoxSettingNames.Items.Clear();
                    // Rebuilds the list from the folder so a newly created name appears; GetFiles
                    // returns full paths, which are cut down in place to bare file names.
                    string[] settingsNewFileList = System.IO.Directory.GetFiles(ScopeSettingsAppDataLocation);
                    for (int i = 0; i < settingsNewFileList.Length; i++)
                    {
                        settingsNewFileList[i] = System.IO.Path.GetFileName(settingsNewFileList[i]);
                    }
                    comboBoxSettingNames.Items.AddRange(settingsNewFileList);
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Error when saving scope settings!!", "Write error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // If the failure came after the close above, the writer is already disposed and
                // Flush throws ObjectDisposedException; that exception is swallowed so Close still
                // runs.
                if (scopeSettingsStream != null)
                {
                    try { scopeSettingsStream.Flush(); } catch (ObjectDisposedException) { }
                    scopeSettingsStream.Close();
                }
            }
        }
        /// <summary>
        /// Deletes the file named by the combo box text after confirmation, then refreshes the name
        /// list; with no matching file nothing happens.
        /// </summary>
        private void buttonDeleteSetting_Click(object sender, System.EventArgs e)
        {
            string[] settings = System.IO.Directory.GetFiles(ScopeSettingsAppDataLocation);

            for (int i = 0; i < settings.Length; i++)
            {
                // File names in one folder are unique, so at most one iteration passes this test.
                if (System.IO.Path.GetFileName(settings[i]) == comboBoxSettingNames.Text)
                {
                    System.Windows.Forms.DialogResult warningInfo = System.Windows.Forms.MessageBox.Show(LocalizedText.Txt_Warning_Scope_User_Delete_Overwrite, LocalizedText.Txt_Warning_Caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (warningInfo == System.Windows.Forms.DialogResult.Yes)
                    {
                        System.IO.File.Delete(ScopeSettingsAppDataLocation + comboBoxSettingNames.Text);
                        //update the setting name combobox
                        comboBoxSettingNames.Items.Clear();
                        string[] settingsNewFileList = System.IO.Directory.GetFiles(ScopeSettingsAppDataLocation);
                        for (int j = 0; j < settingsNewFileList.Length; j++)
                        {
                            settingsNewFileList[j] = System.IO.Path.GetFileName(settingsNewFileList[j]);
                        }
                        comboBoxSettingNames.Items.AddRange(settingsNewFileList);
                    }
                    else
                    {
                        // Declining the warning leaves both the file and the list unchanged.
                        return;
                    }
                }
            }
        }
    }
}
