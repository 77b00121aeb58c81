/*
 * Maps drive object keys and help content keys to page paths inside the compiled help file, and
 * builds parameter tooltip text. An object key holds a 16-bit index in its upper half and a
 * subindex in its lower half. GetURLFromObjectKey and GetHelpStringFromObjectKey split it the same
 * way. For PNET both show the index in decimal and lower a nonzero subindex by one; for other
 * types the index is shown in hex.
 */
using System;
using System.Windows.Forms;
using MotionControlInterface.Drive.Utilities;
using System.Collections.Generic;
using MotionControlInterface.GlobalResources;
using System.Resources;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    public class HelpSupport
    {
        public static string ENHelpFile = @"Documentation/EN_simco_CHM.chm";
        public static string DEHelpFIle = @"/Documentation/DE_simco_CHM.chm";

        /// <summary>
        /// Returns the help file based on the current UI language.
        /// </summary>
        /// <returns></returns>
        public static string GetLanguageBasedHelp()
        {

            // All three branches return ENHelpFile, so every UI language, German included, gets
            // the English file.
            if (Drive.Utilities.ApplicationSettings.CurrentUILanguage.shortName == "en-US") 
                return HelpSupport.ENHelpFile;
            if (Drive.Utilities.ApplicationSettings.CurrentUILanguage.shortName == "de-DE")
                return HelpSupport.ENHelpFile;
            else
                return HelpSupport.ENHelpFile;
            
        }

        /// <summary>
        /// Returns the URL for the given object key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetURLFromObjectKey(int key)
        {
            string strURL = "";
            if (key == 0) return strURL; // Dummy keys

            if (ApplicationSettings.DeviceCommType == ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET)
            {
                // For PNET a nonzero subindex is lowered by one before the path is built, and a
                // zero subindex is kept. Example: PNET key (5<<16)|3 gives EN/PNPar/5.2.html,
                // while key 0x60400001 on other types gives EN/Par/6040.1.html with the index in
                // hex.
                if ((key & 0xffff) > 0) key -= 1;
                strURL = strURL + "EN/PNPar/" + (key >> 16).ToString() + "." + (key & 0xffff).ToString() + ".html";
            }
            else
            {
                strURL = strURL + "EN/Par/" + (key >> 16).ToString("X") + "." + (key & 0xffff).ToString() + ".html";
            }

            return strURL;

        }


        /// <summary>
        /// Indexed directly by the numeric value of CHMContentKeys, so each entry's position must
        /// equal its enum value. The runs of empty strings keep later entries aligned (position 16
        /// is the main work area page) and stand for keys that have no page.
        /// </summary>
        private static List<String> HelpURLS = new List<String> 
        {  
            "",   // 00
            "EN/Content/mGui_Settings_001.html", // CHMContentKeys.ConnectingToDrive = 1
            "EN/Content/mGu_Power_001.html",    // CHMContentKeys.ConnectionSettings = 2
            "", "","","","","", // CHMContentKeys.EditSettings = 3
            "","","","","",
            "EN/Content/mGui_Service_motion_001.html",
            "", "EN/Content/mGui_Main_work_area_001.html",    // CHMContentKeys.MainWorkArea = 16
            "EN/Content/mGui_Connecting_to_drive_001.html" ,   // CHMContentKeys.ConnectingInAppMode = 17
            "EN/Content/mGui_Firmware_Update_001.html",   // CHMContentKeys.FirmwareUpdate = 18
            "EN/Content/mGui_Motion_Tasks_001.html",    // CHMContentKeys.MotionTask = 19
            "",   // CHMContentKeys.FixedMotionTask = 20
            "EN/Content/mGui_Descriptions_001.html#Control Bar",   // CHMContentKeys.ControlBar = 21
            "EN/Content/mGui_Descriptions_001.html#Status Bar",   // CHMContentKeys.StatusBar = 22
            "EN/Content/mGui_Starting_motion_Gui_001.html",   // CHMContentKeys.StartingMotionGUI = 23
            "EN/Content/CAN_Supported_operation_modes_001.html",    // CHMContentKeys.SupportedOperationModes = 24
            "EN/Content/CAN_CANopen_dictionary_001.html"   // CHMContentKeys.CANopenDinctionary = 25
        };

        public static string GetURLForContent(CHMContentKeys key)
        {
            // Unmapped positions return an empty string, and a key value below 0 or above 25
            // throws ArgumentOutOfRangeException from the list indexer.
            return HelpURLS[(int)key];
        }


        /// <summary>
        /// Gets help file string for the given key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetHelpStringFromObjectKey(int key)
        {
            if (ApplicationSettings.DeviceCommType == ApplicationSettings.DEVICE_COMM_TYPE.DEVICE_COMMTYPE_PNET)
            {
                // Applies the same split and PNET decrement as GetURLFromObjectKey, but on a
                // separate variable. Example: non-PNET key 0x60400002 gives Index: 0x6040 and
                // Subindex: 2 on separate lines, then the localized F1 prompt. Key 0 gets no
                // special handling here.
                int subindex = key & 0xffff;
                if ((key & 0xffff) > 0) subindex--;
                return "Index: " + (key >> 16).ToString() + "\nSubindex: " + subindex + "\n" + GlobalResources.LocalizedText.LocalizedText.ToolTip_Txt_Help_PressF1;
            }
            else
                return "Index: 0x" + (key >> 16).ToString("X") + "\nSubindex: " + (key & 0xffff) + "\n" + GlobalResources.LocalizedText.LocalizedText.ToolTip_Txt_Help_PressF1;
        }


    }
}
