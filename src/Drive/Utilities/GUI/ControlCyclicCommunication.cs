/*
 * Shows a set of CANopen object-dictionary entries, each bound to a TextBox, and keeps them in
 * step with the drive over SDO. Entries are registered with addList, and then initializeData or
 * requestAllListEntries sends SDO read requests for them. Answers arrive through receiveMessage,
 * which only queues messages whose key matches a listed entry. update later drains that queue into
 * the text boxes and the object dictionary. downloadAndReadBack takes the text the user typed,
 * converts it to drive units, checks it against the entry's limits, writes it and then asks for a
 * read-back, so the displayed value comes from the drive's answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MotionControlInterface.driver.options;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.driver.can;
using MotionControlInterface.Units;
using MotionControlInterface.driver;
using MotionControlInterface.GlobalResources.LocalizedText;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    public partial class ControlCyclicCommunication : MotionControlInterface.Drive.Utilities.GUI.ControlTemplate, CANListenerItf
    {
        /// <summary>
        /// Each entry's display is cast to TextBox in several places, so a display of any other
        /// type throws InvalidCastException there.
        /// </summary>
        private ThreadSafeList<CANopenObjectDictionary.CANopenDictEntry> dictList;
        private UnitManager unitManager;
        /// <summary>
        /// Separates receiving from displaying: receiveMessage pushes messages and update pops
        /// them.
        /// </summary>
        private ThreadSafeQueue<CommMessage> commMessageQueue = new ThreadSafeQueue<CommMessage>();
        
        public ControlCyclicCommunication()
        {
            // Created before InitializeComponent and empty until addList is called, so the request
            // methods do nothing until then.
            dictList = new ThreadSafeList<CANopenObjectDictionary.CANopenDictEntry>();
            InitializeComponent();
        }

        #region CANopen Initialization
        /// <summary>
        /// Sends one SDO read per listed entry through the SDO channel at index 0. The values shown
        /// appear only once update processes the answers.
        /// </summary>
        public void initializeData(CommInterface commDriver, DriveParameter drvParam)
        {
            int sdoIndex = drvParam.getCANopenSDOID(0);
            for (int i = 0; i < dictList.size(); i++)
            {
                //récupérer toutes les valeurs pour les initialiser
                commDriver.write(sdoIndex, (int)CAN_OPTIONS.RW.REQUEST_SDO_READ, dictList.get(i).key, 0);

                // empêche la modification par l'utilisateur
                if (dictList.get(i).accessType == CAN_OPTIONS.DICT_DATA_ACCESS_TYPE.READ_ONLY)
                {
                    // Only READ_ONLY entries are locked here; no other code shown changes
                    // ReadOnly.
                    TextBox textBox = (TextBox)dictList.get(i).display;
                    textBox.ReadOnly = true;
                }
            }
        }
        #endregion //CANopen Initialization

        #region CANListener Interface implementation
        /// <summary>
        /// A message is pushed once for every entry with a matching key, so a key listed twice is
        /// queued twice. Messages for unlisted keys are dropped.
        /// </summary>
        public virtual void receiveMessage(CommMessage msg)
        {
            for (int i = 0; i < dictList.size(); i++)
            {
                if (msg.key == dictList.get(i).key)
                {
                    commMessageQueue.push(msg);
                }
            }
        }
        #endregion //CANListener Interface implementation

        #region Send Request
        /// <summary>
        /// Returns false when communication is inactive, the text does not parse, the value is out
        /// of limits, or any other exception occurs. Otherwise it returns true, including when
        /// sender matches no entry and nothing is written.
        /// </summary>
        public bool downloadAndReadBack(object sender, CommInterface commDriver, DriveParameter drvParam)
        {
            double targetValue = 0;
            int convertedValue = 0;

            if (IsCommunicationActive == true)
            {
                for (int i = 0; i < dictList.size(); i++)
                {
                    if (dictList.get(i).display == sender) 
                    {
                        int sdoIndex = drvParam.getCANopenSDOID(0);
                            try
                            {
                                // Text that cannot be parsed in the application number format
                                // throws FormatException, which is caught below.
                                targetValue = Convert.ToDouble(((TextBox)sender).Text, ApplicationSettings.ApplicationNumberFormat);
                                convertedValue = UnitManager.ConvertSourceToDriveUnits(targetValue, dictList.get(i).unitType);

                                // Check if value is within boundaries
                                bool? check = CheckLimits(convertedValue, dictList.get(i));
                                // CheckLimits returns false below the low limit and true above the
                                // high limit. In range it returns null, and only then does the
                                // write go ahead.
                                if (check == false)
                                {
                                    MessageBox.Show(LocalizedText.Txt_ErrorMessage_Value_Too_Small, LocalizedText.Txt_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }
                                else if (check == true)
                                {
                                    MessageBox.Show(LocalizedText.Txt_ErrorMessage_Value_Too_Large, LocalizedText.Txt_Error_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return false;
                                }

                                // The write size comes from the data type: 8-bit types use the
                                // 8-bit request, 16-bit types use the 16-bit request, and every
                                // other type, ASCII included, uses the 32-bit request.
                                switch (dictList.get(i).dataType)
                                {
                                    case CAN_OPTIONS.DICT_DATA_TYPE.INT8:
                                    case CAN_OPTIONS.DICT_DATA_TYPE.UINT8:
                                        commDriver.write(sdoIndex, (int)CAN_OPTIONS.RW.REQUEST_SDO_WRITE_8BIT, dictList.get(i).key, convertedValue);
                                        break;
                                    case CAN_OPTIONS.DICT_DATA_TYPE.UINT16:
                                    case CAN_OPTIONS.DICT_DATA_TYPE.INT16:
                                        commDriver.write(sdoIndex, (int)CAN_OPTIONS.RW.REQUEST_SDO_WRITE_16BIT, dictList.get(i).key, convertedValue);
                                        break;
                                    default:
                                        commDriver.write(sdoIndex, (int)CAN_OPTIONS.RW.REQUEST_SDO_WRITE_32BIT, dictList.get(i).key, convertedValue);
                                        break;
                                }
                                // A read-back is requested after the write so the TextBox is
                                // refreshed from what the drive holds, through receiveMessage and
                                // update.
                                commDriver.write(sdoIndex, (int)CAN_OPTIONS.RW.REQUEST_SDO_READ, dictList.get(i).key, 0);
                            }
                            catch (FormatException ex)
                            {
                                System.Console.WriteLine(ex.Message);
                                MessageBox.Show("Invalid Number Format", "Format error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                    }
                }
            }
            else
            {
                ShowCommError();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both bounds are inclusive. For example, with lowLimit 0 and highLimit 100, a value of
        /// 100 gives null, -1 gives false and 101 gives true.
        /// </summary>
        private static bool? CheckLimits(int value, CANopenObjectDictionary.CANopenDictEntry dictEntry)
        {
            if ((value >= dictEntry.lowLimit) && (value <= dictEntry.highLimit))
            {
                return null;
            }
            else if (value < dictEntry.lowLimit)
            {
                return false;
            }
            else if (value > dictEntry.highLimit)
            {
                return true;
            }
            return null;
        }
        #endregion // Send Request

        #region Receive Answer
        /// <summary>
        /// Empties the queue completely. A message changes a TextBox only if its key is listed and
        /// is also present in objectDict.list; any other message is popped and discarded.
        /// </summary>
        public void update(CANopenObjectDictionary objectDict)
        {
            while (commMessageQueue.size() > 0)
            {
                CommMessage msg = commMessageQueue.pop();

                for (int i = 0; i < dictList.size(); i++)
                {
                    // update HMI with returned answer
                    if ((msg.key == dictList.get(i).key) && (objectDict.list.ContainsKey((uint)msg.key)))
                    {
                        if (dictList.get(i).dataType == CAN_OPTIONS.DICT_DATA_TYPE.ASCII)
                        {
                            // ASCII entries show the raw message bytes decoded as text instead of
                            // a unit-converted number.
                            string temp = ASCIIEncoding.ASCII.GetString(msg.bytes.ToArray());
                            ((TextBox)dictList.get(i).display).Text = temp;
                        }
                        else
                        {
                            // Converts drive units to display units and shows up to seven decimals
                            // with no trailing zeros; for example, 1.5 shows as "1.5" and 2.0 as
                            // "2".
                            double tempValue = UnitManager.ConvertDriveToTargetUnits(msg.data, dictList.get(i).unitType);
                            ((TextBox)dictList.get(i).display).Text = tempValue.ToString("0.#######", ApplicationSettings.ApplicationNumberFormat);
                        }
                        // update CANopen Dictionary
                        objectDict.replace(msg.key, msg.data);
                    }
                }
            }
        }
        #endregion // Receive Answer

        #region Miscellaneous
        
        /// <summary>
        /// Requests only the entries flagged requestCyclically. Their answers take the same
        /// queue-and-update path as the initial reads.
        /// </summary>
        public void requestAllListEntries(CommInterface commDriver, DriveParameter drvParam)
        {
            for (int i = 0; i < dictList.size(); i++)
            {
                if (dictList.get(i).requestCyclically == true)
                {
                    int sdoIndex = drvParam.getCANopenSDOID(0);
                    commDriver.write(sdoIndex, (int)CAN_OPTIONS.RW.REQUEST_SDO_READ, dictList.get(i).key, 0);
                }
            }
        }
        #endregion //Miscellaneous


        /// <summary>
        /// Leaves the message queue as it is. Messages already queued for keys no longer listed are
        /// discarded by the next update.
        /// </summary>
        public void clearList()
        {
            dictList.clear();
        }

        /// <summary>
        /// Entries are not checked for duplicate keys; a repeated key makes each matching message
        /// be queued once per copy.
        /// </summary>
        public void addList(CANopenObjectDictionary.CANopenDictEntry e)
        {
            dictList.add(e);
        }
    }
}
