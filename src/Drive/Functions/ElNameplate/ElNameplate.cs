/*
 * Reads the motor database XML from the user's application data folder and returns an id and name
 * pair for each M element under the MotorDatabase root. ReadAllMotors returns every entry.
 * ReadSelectableMotors starts with a "Default" entry with id "0", passes back the version
 * timestamp of the first entry, and keeps only names that match prefix and position rules. On any
 * load or parse failure both show an error box and return the list gathered so far, so a failure
 * yields a partial list instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace MotionControlInterface.Drive.Functions.ElNameplate
{
    class ElNameplate
    {
        public static List<MotorID> ReadAllMotors()
        {           
            List<MotorID> motorId = new List<MotorID>();
            XmlDocument xml = new XmlDocument();    
            string configFile;
            // The path is built under the application's company name and the MotionGUI folder,
            // using backslash separators.
            configFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Application.CompanyName + @"\MotionGUI\MotorDatabase.xml";

            try
            {
                xml.Load(configFile);
                XmlNode node = xml.SelectSingleNode("MotorDatabase");
                XmlNodeList nodeMDB = node.SelectNodes("M");            
                foreach (XmlNode xmlNode in nodeMDB)
                {
                    MotorID mId = new MotorID();
                    // An entry missing either attribute throws, so the list holds only the motors
                    // before that entry.
                    mId.MotorId = xmlNode.Attributes["id"].Value;
                    mId.MotorName = xmlNode.Attributes["mname"].Value;
                    motorId.Add(mId);
                }
            }
            catch(Exception)
            {
                MessageBox.Show("Could not load Motordatabase", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);    
            }
            return motorId;
        }

        public static List<MotorID> ReadSelectableMotors(ref string motionGuiDatabaseVersion)
        {
            List<MotorID> motorId = new List<MotorID>();
            XmlDocument xml = new XmlDocument();            

            MotorID mId = new MotorID();
            mId.MotorId = "0";
            mId.MotorName = "Default";
            motorId.Add(mId);
            
            string configFile;
           
            configFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Application.CompanyName + @"\MotionGUI\MotorDatabase.xml";
            try
            {
                xml.Load(configFile);
                XmlNode node = xml.SelectSingleNode("MotorDatabase");
                XmlNodeList nodeMDB = node.SelectNodes("M");

                // An empty database throws here, so the result is only "Default" and the caller's
                // version string keeps its value.
                motionGuiDatabaseVersion = nodeMDB[0].Attributes["databaseVersionTimestamp"].Value;

                foreach (XmlNode xmlNode in nodeMDB)
                {
                    mId = new MotorID();
                    mId.MotorId = xmlNode.Attributes["id"].Value;
                    mId.MotorName = xmlNode.Attributes["mname"].Value;

                    if (mId.MotorName.StartsWith("TPM") || mId.MotorName.StartsWith("CPM") || mId.MotorName.StartsWith("RPM") || mId.MotorName.StartsWith("SKM"))
                    {
                        // Names of exactly 13 characters are excluded even when their 13th
                        // character is 'R'.
                        if(mId.MotorName.Length > 13)
                        {
                            // Index 12 is the 13th character, so for these prefixes it must be
                            // 'R'.
                            if (mId.MotorName.ElementAt(12) == 'R') //only add motors with brake
                                motorId.Add(mId);
                        }
                    }
                    else if ((mId.MotorName.StartsWith("MRS") || mId.MotorName.StartsWith("ARS")) && mId.MotorName.Length >= 22)
                    {
                        // Characters 21 and 22 (indices 20 and 21) must read "RA" or "HA"; names
                        // with other prefixes not handled here are dropped.
                        if (mId.MotorName.Substring(20, 2) == "RA")
                        {                            
                            motorId.Add(mId);
                        }
                        else if (mId.MotorName.Substring(20, 2) == "HA")
                        {
                            motorId.Add(mId);
                        }
                        //only add motors with resolver
                    }
                    else if (mId.MotorName.StartsWith("TAS"))
                    {
                        // Every TAS motor is kept, whatever its length.
                        motorId.Add(mId);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Could not load Motordatabase", "Read Error", MessageBoxButtons.OK, MessageBoxIcon.Error);    
            }
            return motorId;
        }

    }
    class MotorID
    {
        private string motorId;
        private string motorName;

        public string MotorId
        {
            get { return motorId; }
            set { motorId = value; }
        }

        public string MotorName
        {
            get { return motorName; }
            set { motorName = value; }
        }

    }
}
