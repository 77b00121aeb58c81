/*
 * Runs interactive hardware tests against a single CANopen drive from a Windows Forms window. The
 * Start button takes a test from the combo box and runs it on a background worker thread. A UI
 * timer meanwhile sends a read request for testData.requestKey on every tick, and receiveMessage
 * stores each matching reply in testData. Worker threads write commands through commDriver, wait
 * on testData through readValue or testValueLoop, and report through addText and showMessage,
 * which hand the work to the UI thread. Most tests repeat while the cyclic box is checked; Stop
 * aborts the worker, disables the drive's voltage and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml;

using MotionControlInterface.driver;
using MotionControlInterface.driver.can;
using MotionControlInterface.utils.canopen;
using MotionControlInterface.Drive.Utilities;

namespace MotionControlInterface.Drive.Functions.Test
{
    /// <summary>
    /// Implements CANListenerItf through receiveMessage, which is how drive replies reach testData;
    /// every wait in the tests depends on values arriving there.
    /// </summary>
    public class FormTest : Form, CANListenerItf
    {
        /// <summary>
        /// Filled by the EEPROM test with one entry per object it incremented, each completed later
        /// with the value read back after the save and restart. A new list is made at the start of
        /// each cycle.
        /// </summary>
        private List<ComparisonEntry> comparisonList;

        /// <summary>
        /// Pairs an object key with its value before the increment and its value read after the
        /// save and restart. OldValue holds a boxed int for integer objects and a string for string
        /// objects, and the comparison casts it back to those types.
        /// </summary>
        private class ComparisonEntry
        {
            public uint Key;
            public Object OldValue;
            public Object NewValue;
            public Boolean IsObjectChanged;

            public ComparisonEntry()
                : this(0, null, null, false)
            {
            }

            public ComparisonEntry(uint k, Object ov, Object nv, Boolean coc)
            {
                Key = k;
                OldValue = ov;
                NewValue = nv;
                IsObjectChanged = coc;
            }
        }

        /// <summary>
        /// The order must match testTypes: buttonStartTest_Click casts the combo box's
        /// SelectedIndex straight to this enum, so reordering or inserting a member in only one of
        /// the two changes which test a list entry starts.
        /// </summary>
        private enum TestTypes
        {
            TEST_TYPE_GENERAL_OPMODES,
            TEST_TYPE_HOMGING,
            TEST_TYPE_ERRORS,
            TEST_TYPE_DIGITALIO,
            TEST_TYPE_LIMIT_SWITCH,
            TEST_TYPE_MOTIONTASK,
            TEST_TYPE_CHANGE_POS_IMMEDIATELY,
            TEST_TYPE_EEPROM_TEST
        }

        private TestTypes actualTestType;

        /// <summary>
        /// Combo box texts, added in this order by the constructor; list entry i starts the test
        /// with TestTypes value i.
        /// </summary>
        private string[] testTypes = {"TEST_TYPE_GENERAL_OPMODES", "TEST_TYPE_HOMGING", "TEST_TYPE_ERRORS", 
        "TEST_TYPE_DIGITALIO", "TEST_LIMIT_SWITCH", "TEST_TYPE_MOTION_TASK", "TEST_CHANGE_POS_IMMEDIATELY", "TEST_EEPROM_TEST"};
        
        /// <summary>
        /// Steps of runTestErrors; one step runs per Start press.
        /// </summary>
        private enum TestErrorStates
        {
            STATE_OVERCURRENT,
            STATE_MAX_SPEED,
            STATE_MAX_PROFILE_VELOCITY,
            STATE_SOFTWARE_LIMITS
        }

        /// <summary>
        /// Kept across runs: each run of runTestErrors performs the step named here and then moves
        /// it on, from MAX_SPEED to MAX_PROFILE_VELOCITY to SOFTWARE_LIMITS and back to MAX_SPEED.
        /// No transition assigns STATE_OVERCURRENT.
        /// </summary>
        private int testErrorState = (int)TestErrorStates.STATE_MAX_SPEED;

        /// <summary>
        /// Result of testValueLoop. OUT_OF_TOL only keeps that loop running, so callers get back
        /// either TIMEOUT or IN_TOL.
        /// </summary>
        private enum TestReturnValues
        {
            TEST_RETURNVALUE_TIMEOUT,
            TEST_RETURNVALUE_OUT_OF_TOL,
            TEST_RETURNVALUE_IN_TOL
        }

        /// <summary>
        /// Chooses which stored reading testValueLoop compares: actualValue for 32 bits,
        /// actualValue16Bit for 16 bits. Every call of set in this file passes DATA_TYPE_32BIT.
        /// </summary>
        private enum DataType
        {
            DATA_TYPE_32BIT,
            DATA_TYPE_16BIT
        }

        /// <summary>
        /// State shared by the worker thread, the UI timer and receiveMessage. Because it is a
        /// struct held in the testData field, calls such as testData.set change that field in
        /// place, and each side reads the others' writes through the same field.
        /// </summary>
        private struct TestData
        {
            /// <summary>
            /// Object key that each timer tick requests and that incoming replies are matched
            /// against, formed as index shifted left 16 bits plus subindex: 0x60640000 is index
            /// 0x6064, subindex 0.
            /// </summary>
            public int requestKey;
            /// <summary>
            /// Target and half-width for testValueLoop; both bounds are exclusive.
            /// </summary>
            public int compareValue;
            public int compareValueTolerance;
            /// <summary>
            /// Data value of the last reply whose key matched requestKey.
            /// </summary>
            public int actualValue;
            /// <summary>
            /// First two bytes of the last matching reply as a signed 16-bit number; updated only
            /// when the reply carries bytes.
            /// </summary>
            public int actualValue16Bit;

            /// <summary>
            /// Raw bytes of the last matching reply; the EEPROM test decodes string objects from
            /// these.
            /// </summary>
            public byte[] actualValueBytes;

            /// <summary>
            /// Counts timer ticks, 50 ms apart once a test has started; set resets it and
            /// testValueLoop checks it against timeout.
            /// </summary>
            public int timerTicks;
            //timeout 0 no timeout
            public int timeout;
            /// <summary>
            /// Shown in the timeout box; Start resets it and only runTestGeneralOpmodes counts it
            /// up, once per finished cycle.
            /// </summary>
            public int numCycles;

            public int dataType;

            /// <summary>
            /// Set by receiveMessage for a reply to requestKey, cleared by set and readValue, so a
            /// wait only accepts replies that arrive after it began.
            /// </summary>
            public bool valueReceived;

            /// <summary>
            /// Resets timerTicks so every step gets its full timeout. It clears valueReceived, so
            /// testValueLoop compares nothing until the first reply for the new key arrives.
            /// </summary>
            public void set(int key, int cmp, int tol, int tout, int type)
            {
                requestKey = key;
                valueReceived = false;
                compareValue = cmp;
                compareValueTolerance = tol;
                timerTicks = 0;
                timeout = tout;
                dataType = type;

            }

        }

        /// <summary>
        /// Worker running the selected test; replaced on every Start and aborted by Stop.
        /// </summary>
        private Thread testThread = null;
        /// <summary>
        /// True from Start until the test method reaches its final statement or Stop is pressed;
        /// while it is true, Start does nothing.
        /// </summary>
        private bool threadActive = false;
        TestData testData = new TestData();

        /// <summary>
        /// Supplies the SDO id, through getCANopenSDOID(0), and the node id used by every command
        /// in this form.
        /// </summary>
        DriveParameter driveParam;
        CommInterface commDriver;
        /// <summary>
        /// The EEPROM test walks this dictionary's list for the objects it changes.
        /// </summary>
        CANopenObjectDictionary objectDict;

        /// <summary>
        /// Folder for EEPROMTests.xml. Only the Browse dialog sets it; while it is empty, the
        /// EEPROM test falls back to a fixed folder.
        /// </summary>
        private string resultFile = string.Empty;

        private Button buttonStartTest;
        private TextBox textBoxTest;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timerTest;
        private Button buttonStopTest;
        private Label labelTesterName;
        private Label labelTest;
        private TextBox textBoxTesterName;
        private Label labelDate;
        private TextBox textBoxDate;
        private Label labelTypeDrive;
        private TextBox textBoxTypeDrive;
        private TextBox textBox1;
        private Label labelSoftwareVersion1;
        private Label label1;
        private TextBox textBoxCommandValue;
        private Label labelActualValue;
        private TextBox textBoxActualValue;
        private Label label2;
        private TextBox textBoxActualValue16Bit;
        private Label labelTimeout;
        private TextBox textBoxTimeout;
        private ComboBox comboBoxTestType;
        private CheckBox checkBoxCyclic;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button buttonSetOverride;
        private TextBox textBoxOverride;
        private Label labelResultFile;
        private TextBox textBoxResultFile;
        private Button buttonBrowse;

        /// <summary>
        /// Keeps the driver, drive parameters and object dictionary that come from outside this
        /// form. The combo box starts on the first test and the override box on 100, which is
        /// inside the 1 to 100 range that buttonSetOverride_Click accepts.
        /// </summary>
        public FormTest(CommInterface dr, DriveParameter drvParam, CANopenObjectDictionary od)
        {
            driveParam = drvParam;
            commDriver = dr;
            objectDict = od;

            InitializeComponent();

            comboBoxTestType.Items.AddRange(testTypes);
            comboBoxTestType.SelectedIndex = 0;
            // The timer is not running yet, and Start sets 50 ms before starting it, so this value
            // only matters if something starts the timer earlier.
            timerTest.Interval = 100;
            textBoxOverride.Text = "100";
            
        }



        /// <summary>
        /// Passed as the timeout to set, which makes testValueLoop wait with no time limit.
        /// </summary>
        private static int TIMEOUT_NO = 0;

        #region GUI handler functions
        /// <summary>
        /// Starts the chosen test. The timer is started before the worker because readValue and
        /// testValueLoop only see values that the timer's read requests bring back.
        /// </summary>
        private void buttonStartTest_Click(object sender, EventArgs e)
        {
            // Only one test thread runs at a time.
            if (threadActive)
                return;


            textBoxDate.Text = DateTime.Now.ToString();

            // The cycle count and the log restart from zero on each Start.
            testData.numCycles = 0;
            textBoxTest.Clear();
            
            // One tick every 50 ms. Each tick sends one read request and adds one to timerTicks,
            // so a timeout of 20 in set is about one second and 50 about two and a half seconds.
            timerTest.Interval = 50;
            timerTest.Start();

            // Relies on the combo box items being in TestTypes order.
            actualTestType = (TestTypes)comboBoxTestType.SelectedIndex;
            
            switch (actualTestType)
            {
                case TestTypes.TEST_TYPE_GENERAL_OPMODES:
                        testThread = new Thread(this.runTestGeneralOpmodes);
                        break;
                case TestTypes.TEST_TYPE_HOMGING:
                        testThread = new Thread(this.runTestHoming);
                        break;
                case TestTypes.TEST_TYPE_ERRORS:
                        testThread = new Thread(this.runTestErrors);
                        break;
                case TestTypes.TEST_TYPE_DIGITALIO:
                        testThread = new Thread(this.runTestDigitalIO);
                        break;
                case TestTypes.TEST_TYPE_LIMIT_SWITCH:
                        testThread = new Thread(this.runTestLimitSwitch);
                        break;
                case TestTypes.TEST_TYPE_MOTIONTASK:
                    // There is no motion task test to run, so no thread is started.
                    return;
                case TestTypes.TEST_TYPE_CHANGE_POS_IMMEDIATELY:
                        testThread = new Thread(this.runTestChangePosImmediately);
                        break;
                case TestTypes.TEST_TYPE_EEPROM_TEST:
                        testThread = new Thread(this.runTestEEPROMTest);
                        break;

            }
            // At below-normal priority the worker yields to the UI thread, which runs the timer
            // ticks and every addText call.
            testThread.Priority = ThreadPriority.BelowNormal;
            // A test still waiting for a value must not keep the program alive once it closes.
            testThread.IsBackground = true;
            testThread.Start();
            // Set after the thread has started; the test method clears it again in its final
            // statement.
            threadActive = true;
        }

        /// <summary>
        /// Aborts the worker, which may be blocked in any of its wait loops, then writes
        /// DISABLE_VOLTAGE to the controlword 0x6040 and stops polling. threadActive is cleared
        /// here because an aborted test never reaches its own final statement.
        /// </summary>
        private void buttonStopTest_Click(object sender, EventArgs e)
        {
            int driveId = driveParam.getCANopenSDOID(0);

            if (testThread != null)
                testThread.Abort();
            threadActive = false;
            commDriver.write(driveId, 0x2B, 0x60400000,
                Controlword.CONTROLWORD_DISABLE_VOLTAGE_CMD);

            timerTest.Stop();
        }
        #endregion
        #region test functions

        /// <summary>
        /// Checks that parameter writes survive a save to EEPROM and a restart. Each cycle
        /// connects, erases the EEPROM and restarts the drive, adds one to every eligible integer
        /// object and writes a fixed text to string objects, saves, restarts, reads everything
        /// back, records the objects that kept their new value in EEPROMTests.xml, and finally
        /// erases and restarts again. A failure breaks out of the cycle loop to the close at the
        /// end.
        /// </summary>
        private void runTestEEPROMTest()
        {
            do
            {
                bool continueTest = false;
                bool eepromSaveComplete = false;
                DateTime timeStamp = DateTime.Now;
                TestReturnValues ret = TestReturnValues.TEST_RETURNVALUE_TIMEOUT;
                CommBufferState bufferState = new CommBufferState();
                CommPortState portState;
                String currentConnection = string.Empty;
                String errorString = string.Empty;

                // Every command in this test goes to the SDO id from index 0 of the drive
                // parameters.
                int driveId = driveParam.getCANopenSDOID(0);
                CANopenObjectDictionary od = GetObjectDictionary();

                // A new list each cycle, so the XML file holds only the current cycle's objects.
                comparisonList = new List<ComparisonEntry>();

                DialogResult result;

                // The test needs to open its own connection so it can close and reopen it around
                // each restart. If a connection already exists, the test stops instead of taking
                // it over.
                // The main window's link flag: a TCP/IP driver reports its status as good even
                // before it has ever been connected.
                if (FormMain.CommConnectionActive == false)
                {
                    #region none communication available, ask for communication settings
                    // showMessage runs the message box on the UI thread through Invoke and this
                    // worker waits for the user's answer.
                    result = showMessage("Communication is not active!! \n\nWould you like to connect to the drive now?",
                    "Communication check", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        FormTestCommSettings fset = new FormTestCommSettings();

                        fset.ShowDialog();
                        // Ask for settings
                        if (fset.DialogResult == DialogResult.OK)
                        {
                            //connect
                            portState = commDriver.connect(fset.ConnectionString, false, ref errorString);

                            // Only OPEN_SUCCESS counts. The connection string is kept so that each
                            // restart below can reconnect with the same settings.
                            if (portState == CommPortState.OPEN_SUCCESS)
                            {
                                addText("Communication activated.\n");
                                currentConnection = fset.ConnectionString;
                            }
                            else
                            {
                                showMessage("Error when connecting to drive!! Please verify the settings.\n",
                                        "Error", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                addText("Error when connecting to drive!! Please verify the settings.\n");
                                addText("Test Aborted\n");
                                // break leaves the cycle loop, so the close and the threadActive
                                // reset after it still run.
                                break;
                            }
                        }
                    }
                    else
                    {
                        // abort test
                        addText("Test Aborted.\n");
                        break;
                    }
                    #endregion none comm available
                }
                else
                {
                    #region Drive communication already established, disconnect communication channel for test
                    DialogResult diagResult = showMessage("Drive is already connected to MotionGUI.\n\n"
                        + "Please disconnect the communication and restart the test.\n",
                         "Communication Check", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);

                    addText("Drive is already connected to MotionGUI.\nPlease disconnect the communication and restart the test.\n");
                    addText("Test suspended\n");
                    break;
                    #endregion comm already avail
                }
                addText("Communication check complete\n");

                #region erase EEPROM
                //erase eeprom execute command
                addText("Send Erase EEPROM command...\n");
                // Key 0x3B030001 takes the EEPROM step commands: this test writes 8 before
                // erasing, 10 before restarting, 0 before saving, and 9 once a done or failed
                // status bit has been seen. 0x22 is the CANopen SDO expedited download command
                // byte without a size.
                commDriver.write(driveId, 0x22, 0x3B030001,
                        8);

                continueTest = true;

                //check status bit
                addText("Erasing EEPROM\n");

                // The erase is polled through status entry 0x3B030002: bit 0x20 ends it as
                // complete and bit 0x10 as failed. After 61 polls with neither bit, at least about
                // 3 s of 50 ms pauses plus the read time, the test gives up.
                bool eepromEraseComplete = false;
                int eepromEraseRetryCounter = 0;
                while (continueTest)
                {
                    // readValue blocks until the timer's request for 0x3B030002 is answered; the
                    // bits are then taken from testData.actualValue, which holds that same reply.
                    readValue(0x3B030002);

                    if ((this.testData.actualValue & 0x20) != 0)
                    {
                        commDriver.write(driveId, 0x22, 0x3B030001,
                            9);
                        continueTest = false;
                        eepromEraseComplete = true;
                    }
                    else if ((this.testData.actualValue & 0x10) != 0)
                    {
                        commDriver.write(driveId, 0x22, 0x3B030001,
                            9);
                        continueTest = false;
                        addText("Erasing EEPROM Failed\nTest Aborted.\n");
                        eepromEraseComplete = false;
                        break;
                    }

                    eepromEraseRetryCounter++;
                    if (eepromEraseRetryCounter == 61)
                    {
                        addText("Erasing EEPROM Failed\nTest Aborted.\n");
                        return;
                    }

                    Thread.Sleep(50);
                }

                if (eepromEraseComplete == false)
                    break;

                #endregion erase EEPROM

                //execute restart
                addText("Restarting Drive...\n");
                // After command 10 and a one-second pause the connection is closed and reopened
                // with the saved settings.
                commDriver.write(driveId, 0x22, 0x3B030001,
                        10);

                Thread.Sleep(1000);

                commDriver.close();

                addText("Reconnecting after restart...\n");
                // Only OPEN_ERROR aborts; any other state returned by connect lets the test go on.
                portState = commDriver.connect(currentConnection, false, ref errorString);
                if (portState == CommPortState.OPEN_ERROR)
                {
                    showMessage("Error when reconnecting to drive.\n Aborting Test!!!\n",
                            "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                    addText("Error when reconnecting to drive.\n Aborting Test!!!\n");

                    addText("Test Aborted.\n");
                    break;
                }

                addText("Waiting for Drive...");
                // Ten one-second waits, logged as a countdown from 10 to 1, before the drive is
                // addressed again.
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(1000);
                    addText((10 - i) + "...");
                }
                addText("\n");

                bool isDriveReady = false;
                int counter = 0;
                int statusWord = 0;

                // Sends a fault reset once a second until status entry 0x3D000002 reads 0, which
                // marks the drive ready. The 21st nonzero reading, after roughly 21 s, aborts the
                // test.
                do
                {
                    commDriver.write(driveParam.getCANopenSDOID(0), 0x2B, 0x60400000,
                                        Controlword.CONTROLWORD_FAULT_RESET_CMD);

                    Thread.Sleep(1000);
                    statusWord = readValue(0x3D000002);
                    if (statusWord != 0)
                    {
                        counter++;
                        if (counter > 20)
                        {
                            addText("Errors present after restart. Aborting Test..\n");
                            isDriveReady = false;
                            break;
                        }
                    }
                    else
                    {
                        isDriveReady = true;
                        break;
                    }

                } while ((statusWord != 0));

                if (isDriveReady==false)
                    break;

                Thread.Sleep(50);

                //get and store actual values from all objects
                SortedDictionary<uint, CANopenObjectDictionary.CANopenDictEntry> sortedObjectList = new SortedDictionary<uint, CANopenObjectDictionary.CANopenDictEntry>(od.list);

                // The sorted copy visits objects in ascending key order, which also becomes the
                // order of comparisonList and of the XML file.
                foreach (KeyValuePair<uint, CANopenObjectDictionary.CANopenDictEntry> entry in sortedObjectList)
                {
                    // Objects with an index below 0x3500, listed exceptions, access type 7 and
                    // data type 15 (DOMAIN in CANopen numbering) are left alone.
                    if (entry.Key < 0x35000000)
                        continue;

                    if (exceptionList.IndexOf(entry.Key) != -1)
                        continue;

                    if (entry.Value.accessType == 7)
                        continue;

                    if (entry.Value.dataType == 15)
                        continue;
                    testData.valueReceived = false;
                    addText("Key: 0x" + entry.Key.ToString("X"));
                    // Switches the timer's polled key to this object and blocks until its reply
                    // arrives.
                    int val = readValue((int)entry.Key);
                    Thread.Sleep(50);

                    // Signed integers, CANopen types 2, 3 and 4 (INTEGER8, 16 and 32), get the old
                    // value plus one: a reply of 5 writes 6 and records 5 as OldValue.
                    if ((entry.Value.dataType == 3) ||
                        (entry.Value.dataType == 4) ||
                        (entry.Value.dataType == 2))
                    {
                        int newVal = Convert.ToInt32(val) + 1;
                        commDriver.write(driveId, 0x22, (int)entry.Key, newVal);
                        ComparisonEntry tEntry = new ComparisonEntry(entry.Key, val, null, false);
                        comparisonList.Add(tEntry);
                        // The log shows testData.actualValue, the same reply value readValue
                        // returned.
                        addText(" Value: " + testData.actualValue + ", New Value: " + newVal + "\n");
                    }
                    else if ((entry.Value.dataType == 6) ||
                        (entry.Value.dataType == 7) ||
                        (entry.Value.dataType == 5) ||
                        (entry.Value.dataType == 1))
                    {
                        // An unsigned object's reply is taken as its 32 bits, bit 31 included.
                        uint newVal = unchecked((uint)val) + 1;
                        // The incremented unsigned value goes back through an int cast, which
                        // keeps the same 32 bits. Types 5, 6, 7 and 1 are UNSIGNED8, 16, 32 and
                        // BOOLEAN in CANopen numbering.
                        commDriver.write(driveId, 0x22, (int)entry.Key, (int)newVal);
                        ComparisonEntry tEntry = new ComparisonEntry(entry.Key, val, null, false);
                        comparisonList.Add(tEntry);
                        addText(" Value: " + testData.actualValue + ", New Value: " + newVal + "\n");
                    }
                    else if (entry.Value.dataType == 9)
                    {
                        // Type 9, VISIBLE_STRING, takes the old value from the raw reply bytes
                        // decoded as UTF-8, not from the data value.
                        string s = System.Text.Encoding.UTF8.GetString(testData.actualValueBytes);
                        ComparisonEntry tEntry = new ComparisonEntry(entry.Key, s, null, false);

                        string sNew = "TestString";

                        // Command byte 33 (0x21) starts a segmented SDO download with the size
                        // given, since the ten-byte text does not fit the four data bytes of an
                        // expedited download.
                        commDriver.write(driveId, 33, (int)entry.Key,
                            System.Text.Encoding.UTF8.GetBytes(sNew));



                        comparisonList.Add(tEntry);

                        addText(" Value: " + s + ", New Value: " + sNew + "\n");
                    }

                }
                addText("Finished updating all values.\n");

                Thread.Sleep(2000);

                addText("Saving all parameters to the EEPROM\n");
                // Command 0 starts the save. Status bit 0x02 in 0x3B030002 then ends it as
                // complete and bit 0x01 as failed.
                commDriver.write(driveId, 0x22, 0x3B030001,
                                    0);

                // Unlike the two erase loops, this loop has no retry count and no pause: it polls
                // until one of the two bits appears.
                eepromSaveComplete = continueTest = true;

                //continue polling for eeprom complete
                while (continueTest)
                {
                    readValue(0x3B030002);

                    if ((this.testData.actualValue & 0x02) != 0)
                    {
                        commDriver.write(driveId, 0x22, 0x3B030001,
                            9);
                        continueTest = false;
                        eepromSaveComplete = true;
                    }
                    else if ((this.testData.actualValue & 0x01) != 0)
                    {
                        commDriver.write(driveId, 0x22, 0x3B030001,
                            9);
                        continueTest = false;
                        eepromSaveComplete = false;
                    }
                }

                if (eepromSaveComplete == false)
                    break;

                //wait for restart save command
                Thread.Sleep(500);

                addText("Restarting Drive...\n");
                // After this restart the countdown runs before the connection is closed, the
                // reverse of the order after the first restart.
                commDriver.write(driveId, 0x22, 0x3B030001,
                    10);

                addText("Waiting for Drive...");
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(1000);
                    addText((10 - i) + "...");
                }
                addText("\n");

                commDriver.close();

                addText("Reconnecting after restart...\n");
                portState = commDriver.connect(currentConnection, false, ref errorString);
                if (portState == CommPortState.OPEN_ERROR)
                {
                    showMessage("Error when reconnecting to drive.\n Aborting Test!!!\n",
                            "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                    addText("Error when reconnecting to drive.\n Aborting Test!!!\n");

                    addText("Test Aborted.\n");
                    break;
                }

                // Result document: an EEPROMList root with one Object element for each object
                // whose read-back value matched the change.
                XmlDocument xmlDoc = new XmlDocument();
                XmlNode eepromTestListNode = xmlDoc.CreateElement("EEPROMList");

                foreach (ComparisonEntry currentEntry in comparisonList)
                {
                    // The key is always present here, because every comparison entry was created
                    // from this same sorted list.
                    var entry = sortedObjectList.First(p => p.Key == currentEntry.Key);

                    Boolean isChanged = false;

                    if (currentEntry != null)
                    {
                        testData.valueReceived = false;
                        addText("Key: 0x" + entry.Key.ToString("X"));
                        // Each recorded object is read again after the restart; for strings, the
                        // text is taken from actualValueBytes below.
                        int actValue = this.readValue((int)entry.Key);

                        if (entry.Value.accessType == 7)
                            continue;

                        if (entry.Value.dataType == 15)
                            continue;

                        if ((entry.Value.dataType == 3) ||
                            (entry.Value.dataType == 4) ||
                            (entry.Value.dataType == 2))
                        {
                            currentEntry.NewValue = actValue;
                            // Counted as stored when the read-back value differs from the old
                            // value by exactly one: OldValue 5 and a read of 6 give |6 - 5| = 1.
                            if (Math.Abs(actValue - Convert.ToInt32(currentEntry.OldValue)) == 1)
                            {
                                currentEntry.IsObjectChanged = true;
                                isChanged = true;
                            }
                            addText(" New Value: " + currentEntry.NewValue + ", Actual Value: " + actValue + ", Stored in EEPROM: " + ((isChanged) ? "Yes" : "No") + "\n");
                        }
                        else if ((entry.Value.dataType == 6) ||
                            (entry.Value.dataType == 7) ||
                            (entry.Value.dataType == 5) ||
                            (entry.Value.dataType == 1))
                        {
                            // NewValue is stored as UInt32 so the log and the XML show the
                            // unsigned form.
                            currentEntry.NewValue = (UInt32)actValue;
                            // The int minus uint subtraction is done in long and the result is
                            // cast back to 32 bits; with OldValue 5 and a read of 6 it gives 1,
                            // which marks the object as stored.
                            if (Math.Abs((UInt32)(actValue - unchecked((uint)(int)currentEntry.OldValue))) == 1)
                            {
                                currentEntry.IsObjectChanged = true;
                                isChanged = true;
                            }
                            addText(" New Value: " + currentEntry.NewValue + ", Actual Value: " + actValue + ", Stored in EEPROM: " + ((isChanged) ? "Yes" : "No") + "\n");
                        }
                        else if (entry.Value.dataType == 9)
                        {
                            currentEntry.NewValue = System.Text.Encoding.UTF8.GetString(testData.actualValueBytes);
                            // A string object counts as stored only if it reads back exactly the
                            // text written before the save.
                            if ((string)currentEntry.NewValue == "TestString")
                            {
                                currentEntry.IsObjectChanged = true;
                                isChanged = true;
                            }
                            // For a string the Actual Value shown is the reply's data value, not
                            // the text.
                            addText(" New Value: " + currentEntry.NewValue + ", Actual Value: " + actValue + ", Stored in EEPROM: " + ((isChanged) ? "Yes" : "No") + "\n");
                        }

                        // Only objects that passed are written to the file, so every
                        // IsUpdatedEEPROM attribute in it is True.
                        if (isChanged)
                        {
                            //add to xml document
                            XmlNode newObjectChanged = xmlDoc.CreateElement("Object");
                            XmlAttribute attrKey = xmlDoc.CreateAttribute("Key");
                            attrKey.Value = "0x" + currentEntry.Key.ToString("X");
                            XmlAttribute attrOldValue = xmlDoc.CreateAttribute("OldValue");
                            attrOldValue.Value = currentEntry.OldValue.ToString();
                            XmlAttribute attrNewValue = xmlDoc.CreateAttribute("NewValue");
                            attrNewValue.Value = currentEntry.NewValue.ToString();
                            XmlAttribute attrIsUpdatedEEPROM = xmlDoc.CreateAttribute("IsUpdatedEEPROM");
                            attrIsUpdatedEEPROM.Value = currentEntry.IsObjectChanged.ToString();
                            newObjectChanged.Attributes.Append(attrKey);
                            newObjectChanged.Attributes.Append(attrOldValue);
                            newObjectChanged.Attributes.Append(attrNewValue);
                            newObjectChanged.Attributes.Append(attrIsUpdatedEEPROM);

                            eepromTestListNode.AppendChild(newObjectChanged);
                        }
                    }
                }
                xmlDoc.AppendChild(eepromTestListNode);

                // Without a folder chosen through Browse, a fixed default folder is used. The file
                // name is always EEPROMTests.xml, and each cycle overwrites it.
                if (this.resultFile == string.Empty)
                    this.resultFile = @"C:\Data";

                // A failed save, for example into a missing folder, shows the exception and ends
                // the test before the final erase.
                try
                {
                    xmlDoc.Save(this.resultFile + @"\EEPROMTests.xml");
                }
                catch (Exception ex)
                {
                    showMessage(ex.Message + "\n" + ex.StackTrace, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    addText("Error when saving result file...\n");
                    addText("Test Aborted\n");
                    break;
                }

                #region erase EEPROM
                // The second erase and restart, run after the check, leave the drive with its
                // EEPROM erased again at the end of a successful cycle.
                addText("Send Erase EEPROM command...\n");
                commDriver.write(driveId, 0x22, 0x3B030001,
                        8);

                continueTest = true;
                eepromEraseComplete = false;

                //check status bit
                addText("Erasing EEPROM\n");

                eepromEraseRetryCounter = 0;
                while (continueTest)
                {
                    readValue(0x3B030002);

                    if ((this.testData.actualValue & 0x20) != 0)
                    {
                        commDriver.write(driveId, 0x22, 0x3B030001,
                            9);
                        continueTest = false;
                        eepromEraseComplete = true;
                    }
                    else if ((this.testData.actualValue & 0x10) != 0)
                    {
                        commDriver.write(driveId, 0x22, 0x3B030001,
                            9);
                        continueTest = false;
                        eepromEraseComplete = false;
                        return;
                    }

                    eepromEraseRetryCounter++;
                    if (eepromEraseRetryCounter == 61)
                    {
                        addText("Erasing EEPROM Failed\nTest Aborted.\n");
                        // break leaves only the polling loop; the eepromEraseComplete check below
                        // then ends the cycle.
                        break;
                    }

                    Thread.Sleep(50);
                }

                if (eepromEraseComplete == false)
                    break;

                #endregion erase EEPROM

                //execute restart
                addText("Restarting Drive...\n");
                commDriver.write(driveId, 0x22, 0x3B030001,
                        10);

                Thread.Sleep(1000);

                // Here the connection is closed before the countdown, as after the first restart.
                commDriver.close();
                
                addText("Waiting for Drive...");
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(1000);
                    addText((10 - i) + "...");
                }
                addText("\n");

                addText("Reconnecting after restart...\n");
                portState = commDriver.connect(currentConnection, false, ref errorString);
                if (portState == CommPortState.OPEN_ERROR)
                {
                    showMessage("Error when reconnecting to drive.\n Aborting Test!!!\n",
                            "Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                    addText("Error when reconnecting to drive.\n Aborting Test!!!\n");

                    addText("Test Aborted.\n");
                    break;
                }

                isDriveReady = false;
                counter = 0;
                statusWord = 0;

                // Same fault-reset retry as after the first restart: up to 21 one-second attempts
                // until 0x3D000002 reads 0.
                do
                {
                    commDriver.write(driveParam.getCANopenSDOID(0), 0x2B, 0x60400000,
                                        Controlword.CONTROLWORD_FAULT_RESET_CMD);

                    Thread.Sleep(1000);
                    statusWord = readValue(0x3D000002);
                    if (statusWord != 0)
                    {
                        counter++;
                        if (counter > 20)
                        {
                            addText("Errors present after restart. Aborting Test..\n");
                            isDriveReady = false;
                            break;
                        }
                    }
                    else
                    {
                        isDriveReady = true;
                        break;
                    }

                } while ((statusWord != 0));

                if (isDriveReady == false)
                    break;

                Thread.Sleep(50);

                addText("Test successfully completed\n");
                // The success box blocks the worker until it is closed, so a cyclic run waits for
                // the user after every cycle.
                showMessage("The Test was completed successfully.",
                "Test Complete", MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);


            } while (this.runCyclic());

            // Reached after the last cycle or through any break; closes the connection this test
            // opened.
            commDriver.close();
            threadActive = false;
        }

        /// <summary>
        /// Keys the increment pass leaves alone. They include 0x3B030000 to 0x3B030002, the command
        /// and status entries this test drives itself, where writing the old value plus one would
        /// write a command value.
        /// </summary>
        private List<uint> exceptionList = new List<uint>(new uint[] {0x3B090001u, 0x3B090002u, 0x3B090000u, 0x3B090003u,
                        0x3B080000u, 0x3B060001u, 0x3B060002u, 0x3B060000u, 0x3B060003u, 0x3B050000u,
                        0x3B030001u, 0x3B030000u, 0x3B030002u, 0x390F0000u, 0x390C0000u, 0x390E0000u,
                        0x35000000u
        });

        /// <summary>
        /// Checks the reading of entry 0x3A130005. With all four inputs configured to mode and
        /// polarity 0, it writes 3 and then 0 to 0x3A140002, each time waiting with no time limit
        /// until the polled value is 0x0f, then 0.
        /// </summary>
        private void runTestDigitalIO()
        {
            DateTime timeStamp = DateTime.Now;
            int driveId = driveParam.getCANopenSDOID(0);

            // With every mode and polarity 0, configDin writes the word 0 to 0x3A130001.
            configDin(driveId, 0, 0, 0, 0, 0, 0, 0, 0);

            addText(timeStamp.ToString() + " set digital input 1 off\n");
            addText(timeStamp.ToString() + " set digital input 2 off\n");
            addText(timeStamp.ToString() + " set digital input 3 off\n");
            addText(timeStamp.ToString() + " set digital input 4 off\n");

            // Only requestKey matters here: the loops below compare actualValue directly and use
            // neither the tolerance nor the timeout.
            testData.set(0x3A130005, 0x0f, 1, 0, (int)DataType.DATA_TYPE_32BIT);

            do
            {
                commDriver.write(driveParam.getCANopenSDOID(0), 0x22, 0x3A140002,
                                    3);

                // actualValue is refreshed by each reply to the timer's request for 0x3A130005.
                while (testData.actualValue != 0x0f)
                {
                    Thread.Sleep(10);
                }
                addText(timeStamp.ToString() + " in high ok\n");
                commDriver.write(driveParam.getCANopenSDOID(0), 0x22, 0x3A140002,
                                                        0);

                while (testData.actualValue != 0)
                {
                    Thread.Sleep(10);
                }
                addText(timeStamp.ToString() + " in low ok\n");
            } while (this.runCyclic());
            threadActive = false;
        }

        /// <summary>
        /// Runs one error scenario per Start press, chosen by testErrorState, and does not repeat
        /// for the cyclic box. Each scenario reads a limit from the drive and commands motion just
        /// beyond it; nothing here reads back whether the drive reported an error.
        /// </summary>
        private void runTestErrors()
        {
            DateTime timeStamp = DateTime.Now;
            int driveId = driveParam.getCANopenSDOID(0);

            enableDrive(driveId);
            addText(timeStamp.ToString() + " drive enabled\n");

            Thread.Sleep(100);

            switch (testErrorState)
            {
                case (int)TestErrorStates.STATE_OVERCURRENT:
                    break;

                case (int)TestErrorStates.STATE_MAX_SPEED:
                    // 0x6080 is the CiA 402 max motor speed; readValue blocks until it is
                    // answered.
                    int maxSpeed = readValue(0x60800000);
                    addText(timeStamp.ToString() + " max motor speed:" + maxSpeed + "\n");
                    //set to velocity mode.
                    commDriver.write(driveId, 0x2F, 0x60600000, 3);
                    // Acceleration 0x6083 and deceleration 0x6084, then target velocity 0x60FF one
                    // unit above the max motor speed: a max of 3000 commands 3001.
                    commDriver.write(driveId, 0x22, 0x60830000, 10000000);
                    commDriver.write(driveId, 0x22, 0x60840000, 10000000);
                    commDriver.write(driveId, 0x22, 0x60FF0000, maxSpeed + 1);
                    // The enable comes after the mode and setpoint writes; two seconds later the
                    // target velocity returns to 0 with another enable.
                    commDriver.write(driveId, 0x2B, 0x60400000, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);

                    addText(timeStamp.ToString() + " started drive > max motor speed\n");

                    Thread.Sleep(2000);

                    commDriver.write(driveId, 0x22, 0x60FF0000, 0);
                    commDriver.write(driveId, 0x2B, 0x60400000, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);

                    addText(timeStamp.ToString() + " stopped drive\n");
                    testErrorState = (int)TestErrorStates.STATE_MAX_PROFILE_VELOCITY;
                    break;

                case (int)TestErrorStates.STATE_MAX_PROFILE_VELOCITY:
                    // 0x607F is the CiA 402 max profile velocity.
                    int maxVelocity = readValue(0x607F0000);

                    addText(timeStamp.ToString() + " max profle velocity:" + maxVelocity);
                    //set to profile postion
                    commDriver.write(driveId, 0x2F, 0x60600000,
                        1);
                    commDriver.write(driveId, 0x2B, 0x60860000, 0);

                    // positionCmd takes jerk, acceleration, deceleration, velocity and target in
                    // that order: here the profile velocity is one above the read maximum and the
                    // target is position 0.
                    positionCmd(driveId, 20000000, 2000000, 2000000, maxVelocity + 1, 0);
                    addText(timeStamp.ToString() + " started drive > max profile velocity\n");
                    testErrorState = (int)TestErrorStates.STATE_SOFTWARE_LIMITS;
                    break;

                case (int)TestErrorStates.STATE_SOFTWARE_LIMITS:
                    // 0x607D subindex 2 is the upper and subindex 1 the lower software position
                    // limit. Each target lies one unit outside, and a halt follows one second
                    // after each move starts.
                    int maxPosition = readValue(0x607D0002);
                    int minPosition = readValue(0x607D0001);

                    addText(timeStamp.ToString() + " soft limit switch max:" + maxPosition + " soft limit switch min:" + minPosition + "\n");

                    positionCmd(driveId, 20000000, 2000000, 2000000, 1000000, maxPosition + 1);
                    addText(timeStamp.ToString() + " started drive > max position\n");

                    Thread.Sleep(1000);

                    commDriver.write(driveId, 0x2B, 0x60400000,
                         Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_HALT);

                    positionCmd(driveId, 20000000, 2000000, 2000000, 1000000, minPosition - 1);
                    addText(timeStamp.ToString() + " started drive < min position\n");

                    Thread.Sleep(1000);

                    commDriver.write(driveId, 0x2B, 0x60400000,
                     Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_HALT);

                    testErrorState = (int)TestErrorStates.STATE_MAX_SPEED;
                    break;
            }
            threadActive = false;
        }

        /// <summary>
        /// Steps through profile torque, profile velocity and profile position modes (0x6060 values
        /// 4, 3 and 1) and checks each setpoint with testValueLoop. Torque steps check 0x36090002
        /// against 150, -150 and 0. Velocity steps check actual velocity 0x606C against random
        /// targets. Position steps wait with no time limit for actual position 0x6064 to come
        /// strictly within 10 of random targets, under motion profile types 0 and 3.
        /// </summary>
        private void runTestGeneralOpmodes()
        {
            do
            {
                DateTime timeStamp = DateTime.Now;
                TestReturnValues ret = TestReturnValues.TEST_RETURNVALUE_TIMEOUT;
                int driveId = driveParam.getCANopenSDOID(0);

                int targetPos = 0;
                // Seeded anew each cycle. Next(a, b) returns a value from a up to b - 1, so
                // targets run from 1000 to 999999 in either sign.
                System.Random rand = new System.Random();

                enableDrive(driveId);
                addText(timeStamp.ToString() + " drive enabled\n");

                //profile torque +
                targetPos = 80;
                // 0x2F is the one-byte expedited download, matching the one-byte modes of
                // operation object 0x6060.
                commDriver.write(driveId, 0x2F, 0x60600000,
                    4);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                Thread.Sleep(100);
                // Target torque 0x6071 is sent as a two-byte value with 0x2B, the command byte
                // used for the 16-bit controlword as well.
                commDriver.write(driveId, 0x2B, 0x60710000,
                    targetPos);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                // 0x36090002 must come strictly between 140 and 160 within 20 ticks, about one
                // second. The result of testValueLoop is not checked, so a timeout only adds a log
                // line and the next step follows.
                testData.set(0x36090002, 150, 10, 20, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile torque1 " + testData.compareValue + "\n");
                testValueLoop();

                //profile torque -
                targetPos = -80;
                commDriver.write(driveId, 0x2B, 0x60710000,
                    targetPos);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                testData.set(0x36090002, -150, 10, 20, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile torque2 " + testData.compareValue + "\n");
                testValueLoop();

                //profile torque 0
                targetPos = 0;
                commDriver.write(driveId, 0x2B, 0x60710000,
                    targetPos);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                // The return to zero torque gets 50 ticks, about 2.5 s.
                testData.set(0x36090002, 0, 10, 50, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile torque2 " + testData.compareValue + "\n");
                testValueLoop();

                // Mode 3, profile velocity; target velocity goes to 0x60FF after the enable and a
                // 100 ms pause.
                targetPos = rand.Next(1000, 1000000);
                commDriver.write(driveId, 0x2F, 0x60600000, 3);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                Thread.Sleep(100);
                commDriver.write(driveId, 0x22, 0x60FF0000,
                                           targetPos);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);

                // Actual velocity must come strictly within 10000 of the random target inside 50
                // ticks, about 2.5 s.
                testData.set(0x606C0000, targetPos, 10000, 50, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile vel1 trapezoidal " + testData.compareValue + "\n");
                testValueLoop();

                targetPos = -rand.Next(1000, 1000000);
                commDriver.write(driveId, 0x22, 0x60FF0000,
                                            targetPos);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                testData.set(0x606C0000, targetPos, 10000, 50, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile vel2 trapezoidal " + testData.compareValue + "\n");
                testValueLoop();

                targetPos = 0;
                commDriver.write(driveId, 0x22, 0x60FF0000,
                                            targetPos);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                testData.set(0x606C0000, targetPos, 10000, 50, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile vel3 trapezoidal " + testData.compareValue + "\n");
                testValueLoop();

                // Profile position mode with motion profile type 0 in 0x6086, which the log calls
                // trapezoidal.
                commDriver.write(driveId, 0x2F, 0x60600000, 1);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                Thread.Sleep(100);
                commDriver.write(driveId, 0x2B, 0x60860000, 0);

                

                //trapezoidal pos mode
                targetPos = rand.Next(1000, 1000000);
                // The first move sets random jerk, acceleration, deceleration and velocity; the
                // second move's two-argument positionCmd changes only the target, so those values
                // stay as sent here.
                positionCmd(driveId, 10000000, rand.Next(100000, 500000), rand.Next(100000, 500000), rand.Next(100000, 2000000), targetPos);
                // Timeout 0: waits until the position is reached, with no time limit.
                testData.set(0x60640000, targetPos, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos1 trapezoidal " + testData.compareValue + "\n");
                testValueLoop();

                targetPos = -rand.Next(1000, 1000000);
                positionCmd(driveId, targetPos);
                testData.set(0x60640000, targetPos, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos2 trapezoidal " + testData.compareValue + "\n");
                testValueLoop();

                commDriver.write(driveId, 0x2F, 0x60600000, 1);
                commDriver.write(driveId, 0x2B, 0x60400000,
                    Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
                Thread.Sleep(100);
                // Motion profile type 3, which the log calls jerk limited.
                commDriver.write(driveId, 0x2B, 0x60860000, 3);

                
                //jerk lim pos mode
                targetPos = rand.Next(1000, 1000000);
                positionCmd(driveId, 10000000, rand.Next(100000, 500000), rand.Next(100000, 500000), rand.Next(100000, 2000000), targetPos);
                testData.set(0x60640000, targetPos, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos1 jerk limited " + testData.compareValue + "\n");
                testValueLoop();

                targetPos = -rand.Next(1000, 1000000);
                positionCmd(driveId, targetPos);
                testData.set(0x60640000, targetPos, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos2 jerk limited " + testData.compareValue + "\n");
                testValueLoop();

                // Voltage is disabled at the end of every cycle, before runCyclic decides whether
                // to repeat.
                commDriver.write(driveId, 0x2B, 0x60400000,
                                Controlword.CONTROLWORD_DISABLE_VOLTAGE_CMD);

                addText(timeStamp.ToString() + " test finished successfully\n");
                
                // Counted only after a full cycle; the timer shows it in the timeout box.
                this.testData.numCycles++;
            } while (this.runCyclic());
            threadActive = false;
        }

        /// <summary>
        /// Runs four homing methods in turn (0x6098 values 1, 2, 38 and 39). For each it waits,
        /// with no time limit, for the operator action named in the log and for the statusword to
        /// report the homing done. It runs once regardless of the cyclic box.
        /// </summary>
        private void runTestHoming()
        {
            DateTime timeStamp = DateTime.Now;
            int driveId = driveParam.getCANopenSDOID(0);

            bool result = false;

            // DigitalIO.getConfig builds the input configuration word, written to the same entry
            // 0x3A130001 that configDin writes.
            int config = DigitalIO.getConfig(2, 0, 1, 0,
                                                    3, 0, 0, 0);
            commDriver.write(driveParam.getCANopenSDOID(0), 0x22, 0x3A130001,
                                config);

            addText(timeStamp.ToString() + " set digital input 1 negative limit switch\n");
            addText(timeStamp.ToString() + " set digital input 2 positive limit switch\n");
            addText(timeStamp.ToString() + " set digital input 3 homing switch\n");

            enableDrive(driveId);
            Thread.Sleep(100);
            addText(timeStamp.ToString() + " drive enabled\n");

            //set to homing operation mode
            commDriver.write(driveId, 0x2F, 0x60600000,
                    6);
            // 0x607C is the home offset, 0x6099 sub 1 and sub 2 the two homing speeds, and 0x609A
            // the homing acceleration, as defined in CiA 402.
            commDriver.write(driveId, 0x22, 0x607C0000, 1000);
            commDriver.write(driveId, 0x22, 0x60990001, 100000);
            commDriver.write(driveId, 0x22, 0x60990002, 10000);
            commDriver.write(driveId, 0x22, 0x609A0000, 1000000);

            commDriver.write(driveId, 0x22, 0x36180000, 500);

            addText(timeStamp.ToString() + " homing parameter set\n");

            //homing method index switch negative direction
            commDriver.write(driveId, 0x2F, 0x60980000, 1);
            // The homing start bit together with enable operation starts the method just written
            // to 0x6098.
            commDriver.write(driveId, 0x2B, 0x60400000,
                Controlword.CONTROLWORD_HOMING_START | Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
            addText(timeStamp.ToString() + " homing M1 started, actuate digital input 1\n");

            // Set directly rather than through set, so the timer polls the statusword 0x6041 and
            // the loops below read whatever reply came last; valueReceived plays no part here.
            testData.requestKey = 0x60410000;
            do
            {
                // In CiA 402 homing mode, statusword bit 13 is homing error, bit 12 homing
                // attained and bit 10 target reached. The loop ends only when attained and reached
                // are set with no error; while the error bit stays set it keeps waiting.
                result = !MathUtils.isBitSet(testData.actualValue, 13) &&
                         MathUtils.isBitSet(testData.actualValue, 12) &&
                         MathUtils.isBitSet(testData.actualValue, 10);

                Thread.Sleep(10);
            } while (result == false);
            addText(timeStamp.ToString() + " homing M1 finished\n");

            //homing method index switch positive drection
            commDriver.write(driveId, 0x2F, 0x60980000, 2);
            commDriver.write(driveId, 0x2B, 0x60400000,
                Controlword.CONTROLWORD_HOMING_START | Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
            addText(timeStamp.ToString() + " homing M2 started, actuate digital input 2\n");
            // The pause gives the timer at least one new statusword reply after the start command;
            // without it the loop could match bits left over from the method before.
            Thread.Sleep(100);
            result = false;
            do
            {
                result = !MathUtils.isBitSet(testData.actualValue, 13) &&
                         MathUtils.isBitSet(testData.actualValue, 12) &&
                         MathUtils.isBitSet(testData.actualValue, 10);

                Thread.Sleep(10);
            } while (result == false);
            addText(timeStamp.ToString() + " homing M2 finished\n");

            //homing method negative current threshold
            commDriver.write(driveId, 0x2F, 0x60980000, 38);
            commDriver.write(driveId, 0x2B, 0x60400000,
                Controlword.CONTROLWORD_HOMING_START | Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
            addText(timeStamp.ToString() + " homing M38 started, stop motor by hand\n");
            Thread.Sleep(100);
            result = false;
            do
            {
                result = !MathUtils.isBitSet(testData.actualValue, 13) &&
                         MathUtils.isBitSet(testData.actualValue, 12) &&
                         MathUtils.isBitSet(testData.actualValue, 10);

                Thread.Sleep(10);
            } while (result == false);
            addText(timeStamp.ToString() + " homing M38 finished\n");

            //homing method positive current threshold
            commDriver.write(driveId, 0x2F, 0x60980000, 39);
            commDriver.write(driveId, 0x2B, 0x60400000,
                Controlword.CONTROLWORD_HOMING_START | Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
            addText(timeStamp.ToString() + " homing M39 started, stop motor by hand\n");
            Thread.Sleep(100);
            result = false;
            do
            {
                result = !MathUtils.isBitSet(testData.actualValue, 13) &&
                         MathUtils.isBitSet(testData.actualValue, 12) &&
                         MathUtils.isBitSet(testData.actualValue, 10);

                Thread.Sleep(10);
            } while (result == false);
            addText(timeStamp.ToString() + " homing M39 finished\n");
            threadActive = false;
        }

        /// <summary>
        /// Checks the limit switch inputs. Input 1 is configured with mode 2 and input 2 with mode
        /// 1, and the drive moves toward a distant target in each direction. The test then waits
        /// for the velocity to reach about 100000 and then to fall to about 0 once the operator
        /// actuates the input named in the log. Every wait has no time limit.
        /// </summary>
        private void runTestLimitSwitch()
        {
            DateTime timeStamp = DateTime.Now;
            int driveId = driveParam.getCANopenSDOID(0);

            int position = 0;

            // configDin packs mode 2 into byte 0 and mode 1 into byte 1, giving 0x00000102.
            configDin(driveId, 2, 0,
                                1, 0, 0, 0, 0, 0);

            addText(timeStamp.ToString() + "set digital input 1 negative limit switch\n");
            addText(timeStamp.ToString() + "set digital input 2 positive limit switch\n");

            //reset fault and enable drive
            enableDrive(driveId);
            Thread.Sleep(100);

            //set to profile position mode.
            commDriver.write(driveId, 0x2F, 0x60600000, 1);
            commDriver.write(driveId, 0x2B, 0x60860000, 0);

            //init to position 0
            position = 0;
            // Moves to position 0 at profile velocity 5000000 before the first direction is tried.
            positionCmd(driveId, 1000000, 1000000, 1000000, 5000000, position);

            testData.set(0x60640000, position, 100, TIMEOUT_NO, (int)DataType.DATA_TYPE_32BIT);
            addText(timeStamp.ToString() + " move to position 0 started\n");
            testValueLoop();

            //set to profile position mode.
            position = 100000;
            commDriver.write(driveId, 0x2F, 0x60600000, 1);
            commDriver.write(driveId, 0x2B, 0x60860000, 0);

            // The fourth argument, position = 100000, is the profile velocity here; -10000000 is
            // the distant negative target.
            positionCmd(driveId, 1000000, 1000000, 1000000, position, -10000000);

            //actuate digital input 1
            addText(timeStamp.ToString() + " motion in negative direction started, actuate digital input 1\n");
            // First waits until actual velocity 0x606C is strictly within 5000 of -100000, meaning
            // the move is at speed, then until it is strictly within 5000 of 0.
            testData.set(0x606C0000, -position, 5000, TIMEOUT_NO, (int)DataType.DATA_TYPE_32BIT);
            testValueLoop();

            testData.set(0x606C0000, 0, 5000, TIMEOUT_NO, (int)DataType.DATA_TYPE_32BIT);
            testValueLoop();

            Thread.Sleep(4000);

            //set to profile position mode.
            position = 100000;
            commDriver.write(driveId, 0x2F, 0x60600000, 1);
            commDriver.write(driveId, 0x2B, 0x60860000, 0);

            positionCmd(driveId, 1000000, 1000000, 1000000, position, 10000000);

            //actuate digital input 2
            addText(timeStamp.ToString() + " motion in positive direction started, actuate digital input 2\n");
            testData.set(0x606C0000, position, 5000, TIMEOUT_NO, (int)DataType.DATA_TYPE_32BIT);
            testValueLoop();

            testData.set(0x606C0000, 0, 5000, TIMEOUT_NO, (int)DataType.DATA_TYPE_32BIT);
            testValueLoop();

            Thread.Sleep(4000);

            position = 0;
            positionCmd(driveId, 1000000, 1000000, 1000000, 5000000, position);

            testData.set(0x60640000, position, 100, TIMEOUT_NO, (int)DataType.DATA_TYPE_32BIT);
            addText(timeStamp.ToString() + " move to position 0 started\n");
            testValueLoop();

            //disable drive
            commDriver.write(driveId, 0x2B, 0x60400000,
                Controlword.CONTROLWORD_DISABLE_VOLTAGE_CMD);
            threadActive = false;
        }

        private void timerMotionTasks(DateTime date)
        {
            int driveId = driveParam.getCANopenSDOID(0);
        }

        /// <summary>
        /// Checks target changes during a move in profile position mode. Each pattern starts a
        /// move, waits 2 s while it runs, sends positionChangeImmediately with a new target and
        /// velocity, and waits for the actual position to reach the new target. Patterns cover
        /// motion profile types 0 and 3 and a final type 4 block whose steps only wait 3 s each
        /// with no position check.
        /// </summary>
        private void runTestChangePosImmediately()
        {
            do
            {
                DateTime timeStamp = DateTime.Now;

                int driveId = driveParam.getCANopenSDOID(0);
                int position = 0;
                int velocity = 0;

                enableDrive(driveId);
                addText(timeStamp.ToString() + " drive enabled\n");

                //set to profile position mode.
                commDriver.write(driveId, 0x2F, 0x60600000,
                                        1);
                commDriver.write(driveId, 0x2B, 0x60400000,
                                        Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);

                Thread.Sleep(100);

                commDriver.write(driveId, 0x2B, 0x60860000, 0);

                position = 10000000;
                velocity = 3000000;
                this.positionCmd(driveId, 5000000, 5000000, 3000000, velocity, position);
                // This set only updates the displayed command value: two seconds later the change
                // replaces the target before any wait on it.
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " profile pos trapezoidal p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(2000);
                position = 8000000;
                velocity = 1000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " profile pos trapezoidal changed p:" + position + " v:" + velocity + "\n");
                testValueLoop();

                position = 0;
                velocity = 3000000;
                positionCmd(driveId, 10000000, 5000000, 5000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " moving back \n");
                testValueLoop();

                position = -10000000;
                velocity = 2000000;
                positionCmd(driveId, 5000000, 5000000, 3000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " profile pos trapezoidal p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(2000);

                position = -8000000;
                velocity = 1000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);
                addText(timeStamp.ToString() + " profile pos trapezoidal changed p:" + position + " v:" + velocity + "\n");
                testValueLoop();

                commDriver.write(driveId, 0x2B, 0x60860000, 0);

                position = 0;
                velocity = 3000000;
                positionCmd(driveId, 10000000, 5000000, 5000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " moving back \n");
                testValueLoop();

                // Motion profile type 3 from here until the type 4 block; each pattern below
                // writes 3 again before its move.
                commDriver.write(driveId, 0x2B, 0x60860000,
                    3);

                position = 10000000;
                velocity = 3000000;
                positionCmd(driveId, 1000000, 5000000, 3000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " profile pos jerk lim p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(2000);
                position = 8000000;
                velocity = 1000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos jerk lim changed p:" + position + " v:" + velocity + "\n");
                testValueLoop();

                commDriver.write(driveId, 0x2B, 0x60860000, 3);
                position = 0;
                velocity = 3000000;
                positionCmd(driveId, 1000000, 5000000, 5000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " moving back\n");
                testValueLoop();

                position = 10000000;
                velocity = 3000000;
                positionCmd(driveId, 1000000, 5000000, 3000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos jerk lim p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(2000);
                position = 8000000;
                velocity = 4000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos jerk lim changed p:" + position + " v:" + velocity + "\n");
                testValueLoop();

                //move to zero
                commDriver.write(driveId, 0x2B, 0x60860000, 3);

                position = 0;
                velocity = 3000000;
                positionCmd(driveId, 1000000, 5000000, 5000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " moving back\n");
                testValueLoop();

                //set to profile position mode.
                commDriver.write(driveId, 0x2B, 0x60860000, 3);

                position = 10000000;
                velocity = 3000000;
                positionCmd(driveId, 1000000, 5000000, 3000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos jerk lim p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(2000);
                position = 0;
                velocity = 3000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos jerk lim changed p:" + position + " v:" + velocity + "\n");
                testValueLoop();

                //set to profile position mode.
                commDriver.write(driveId, 0x2B, 0x60860000, 3);

                position = -10000000;
                velocity = 3000000;
                positionCmd(driveId, 1000000, 5000000, 3000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos jerk lim p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(2000);
                position = 0;
                velocity = 3000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode profile pos jerk lim changed p:" + position + " v:" + velocity + "\n");
                testValueLoop();

                //test new setpoint overwrite
                commDriver.write(driveId, 0x2B, 0x60860000,
                    4);
                // With 0x6086 = 4 the steps below use only timed waits; the set calls keep the
                // displayed command value current.
                position = 10000000;
                velocity = 3000000;
                positionCmd(driveId, 1000000, 5000000, 3000000, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode inf p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(3000);

                // Same target 10000000 at velocity 1000000: only the speed changes during the
                // move.
                position = 10000000;
                velocity = 1000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);
                addText(timeStamp.ToString() + " mode inf p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(3000);

                position = -10000000;
                velocity = 3000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode inf p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(3000);

                position = -10000000;
                velocity = 1000000;
                positionChangeImmediately(driveId, velocity, position);
                testData.set(0x60640000, position, 10, 0, (int)DataType.DATA_TYPE_32BIT);

                addText(timeStamp.ToString() + " mode inf p:" + position + " v:" + velocity + "\n");
                Thread.Sleep(3000);

                addText(timeStamp.ToString() + "test finished successfully\n");
                // A halt, one second to stop, then voltage off, so every cycle ends with the drive
                // disabled.
                commDriver.write(driveId, 0x2B, 0x60400000,
                            Controlword.CONTROLWORD_ENABLE_OPERATION_CMD | Controlword.CONTROLWORD_PROFILEPOS_HALT);
                Thread.Sleep(1000);

                commDriver.write(driveId, 0x2B, 0x60400000,
                                    Controlword.CONTROLWORD_DISABLE_VOLTAGE_CMD);

            } while (this.runCyclic());
            threadActive = false;
        }

        #endregion

        #region function block handler

        /// <summary>
        /// Blocks until the selected reading lies strictly inside compareValue plus or minus
        /// compareValueTolerance, checking every 100 ms, or until timerTicks passes a nonzero
        /// timeout. Example: set(0x36090002, 150, 10, 20, ...) accepts 141 to 159 and gives up on
        /// the 21st timer tick after set, about one second at 50 ms per tick.
        /// </summary>
        private TestReturnValues testValueLoop()
        {
            int value = 0;
            TestReturnValues ret = TestReturnValues.TEST_RETURNVALUE_TIMEOUT;

            do
            {
                if (testData.timeout != 0)
                {
                    if (testData.timerTicks > testData.timeout)
                    {
                        // The tick count is reset on a timeout; the next set resets it as well.
                        testData.timerTicks = 0;
                        ret = TestReturnValues.TEST_RETURNVALUE_TIMEOUT;
                        addText("test value timeout\n");
                        break;
                    }
                }

                if (testData.dataType == (int)DataType.DATA_TYPE_32BIT)
                    value = testData.actualValue;
                else if (testData.dataType == (int)DataType.DATA_TYPE_16BIT)
                    value = testData.actualValue16Bit;

                // Both bounds are exclusive, so a tolerance of 1 accepts only the exact
                // compareValue. A value left from the previous key is not compared.
                if (testData.valueReceived &&
                    (value < testData.compareValue + testData.compareValueTolerance) &&
                    (value > testData.compareValue - testData.compareValueTolerance))
                {
                    ret = TestReturnValues.TEST_RETURNVALUE_IN_TOL;
                    addText("test value ok\n");
                }
                else
                {
                    ret = TestReturnValues.TEST_RETURNVALUE_OUT_OF_TOL;
                }

                Thread.Sleep(100);
            } while (ret == TestReturnValues.TEST_RETURNVALUE_OUT_OF_TOL);

            return ret;
        }

        /// <summary>
        /// Brings the drive to operation enabled. The first write, to id 0, carries the bytes of a
        /// CANopen NMT start command (command 1) addressed to the drive's node id. The three
        /// controlword writes then follow the CiA 402 state machine in the order it requires:
        /// shutdown, switch on, enable operation.
        /// </summary>
        private void enableDrive(int id)
        {
            byte[] data = { 1, (byte)driveParam.CANopenID, 0, 0, 0,
                                        0, 0, 0 };
            commDriver.write(0, 2, data);
            commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_SHUTDOWN_CMD);
            commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_SWITCH_ON_CMD);
            commDriver.write(id, 0x2B, 0x60400000, Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
        }

        /// <summary>
        /// Sends a complete profile position move: profile jerk 0x60A4 subindex 1, acceleration
        /// 0x6083, deceleration 0x6084, profile velocity 0x6081 and target position 0x607A, then
        /// the controlword with the new-setpoint bit. The parameters go first because the drive
        /// takes the setpoint when that bit is raised.
        /// </summary>
        private void positionCmd(int id, int jerk, int acc, int dec, int vel, int pos)
        {
            //write jerk
            commDriver.write(id, 0x22, 0x60A40001,
                                           jerk);

            commDriver.write(id, 0x22, 0x60830000,
                                            acc);
            commDriver.write(id, 0x22, 0x60840000,
                                            dec);
            commDriver.write(id, 0x22, 0x60810000,
                                            vel);
            commDriver.write(id, 0x22, 0x607A0000,
                                            pos);
            // In CiA 402 the new-setpoint bit acts on its rising edge; the next write drops it
            // again, so the following command can raise it anew.
            commDriver.write(id, 0x2B, 0x60400000,
                                                                Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT | Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);

            //second write, to be shure, that the commands are executed
            commDriver.write(id, 0x2B, 0x60400000,
                                            Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
        }

        /// <summary>
        /// Replaces the running move's target and velocity without waiting for it to finish: with
        /// the change-immediately bit, the drive switches to the new setpoint at once instead of
        /// queuing it. Jerk, acceleration and deceleration stay as last written.
        /// </summary>
        private void positionChangeImmediately(int id, int vel, int pos)
        {
            commDriver.write(id, 0x22, 0x60810000,
                                            vel);
            commDriver.write(id, 0x22, 0x607A0000,
                                            pos);
            commDriver.write(id, 0x2B, 0x60400000,
                                                                Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT |
                                                Controlword.CONTROLWORD_ENABLE_OPERATION_CMD |
                                                Controlword.CONTROLWORD_PROFILEPOS_CHANGE_SET_IMMEDIATELY);
            //second write, to be shure, that the commands are executed
            commDriver.write(id, 0x2B, 0x60400000,
                                            Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
        }

        /// <summary>
        /// Short form for a follow-up move: only the target changes, and the drive keeps the jerk,
        /// acceleration, deceleration and velocity of the last full positionCmd.
        /// </summary>
        private void positionCmd(int id, int pos)
        {
            commDriver.write(id, 0x22, 0x607A0000,
                                                                        pos);

            commDriver.write(id, 0x2B, 0x60400000,
                                            Controlword.CONTROLWORD_PROFILEPOS_NEW_SETPOINT | Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);

            //second write, to be shure, that the commands are executed
            commDriver.write(id, 0x2B, 0x60400000,
                                Controlword.CONTROLWORD_ENABLE_OPERATION_CMD);
        }

        /// <summary>
        /// Builds the 32-bit input configuration word for 0x3A130001: for each of four inputs, the
        /// mode in the low bits ORed with the polarity shifted left 5, one byte per input with
        /// input 1 lowest. Modes 2 and 1 for inputs 1 and 2, all polarities 0, give 0x00000102.
        /// </summary>
        private void configDin(int id, int mo1, int po1, int mo2, int po2, int mo3, int po3, int mo4, int po4)
        {
            int inv = 0;
            int io1 = mo1 | (po1 << 5);
            int io2 = mo2 | (po2 << 5);
            int io3 = mo3 | (po3 << 5);
            int io4 = mo4 | (po4 << 5);

            inv = io1 | (io2 << 8) | (io3 << 16) | (io4 << 24);

            commDriver.write(id, 0x22, 0x3A130001,
                                    inv);

        }

        #endregion

        /// <summary>
        /// Writes the text box value to 0x3806 only when it parses as an integer from 1 to 100;
        /// anything else, empty text included, turns the box red and sends nothing.
        /// </summary>
        private void buttonSetOverride_Click(object sender, EventArgs e)
        {
            int al;
            if (int.TryParse(this.textBoxOverride.Text, out al) && al < 101 && al > 0)
            {
                commDriver.write(this.driveParam.getCANopenSDOID(0), 0x22, 0x38060000,
                             al);
                this.textBoxOverride.BackColor = Color.White;
            }
            else
            {
                this.textBoxOverride.BackColor = Color.Red;
            }
        }

        #region CANListenerItf Members

        /// <summary>
        /// Stores a reply only when its key equals the key currently polled. Replies for other
        /// objects, including a late answer to a key that was just replaced, are dropped.
        /// </summary>
        public void receiveMessage(CommMessage msg)
        {
            if (msg.key == this.testData.requestKey)
            {

                // msg.data becomes actualValue even when the reply has no bytes; in that case the
                // 16-bit value and the raw bytes keep their earlier contents.
                testData.actualValue = msg.data;
                if (msg.bytes.Count != 0)
                {
                    // BitConverter reads the first two bytes in machine byte order, which is
                    // little-endian on Windows. For example, bytes 0x34 0x12 give 0x1234; a
                    // one-byte reply (an 8-bit object, a one-letter string) is padded with zero.
                    testData.actualValue16Bit = BitConverter.ToInt16(msg.bytes.Concat(new byte[2]).ToArray(), 0);
                    testData.actualValueBytes = msg.bytes.ToArray();
                }

                // Set after the value fields, which readValue returns as soon as it sees this
                // flag.
                testData.valueReceived = true;
            }
        }
        #endregion
        #region Text Handler
        /// <summary>
        /// Clears the log from either thread, the same way addText appends to it.
        /// </summary>
        private void clearTextBox()
        {
            if (textBoxTest.InvokeRequired == true)
            {
                textBoxTest.Invoke((MethodInvoker)delegate()
                {
                    textBoxTest.Clear();
                });
            }
            else
            {
                textBoxTest.Clear();
            }
        }

        /// <summary>
        /// Appends to the log from either thread. From a worker, Invoke runs the append on the UI
        /// thread and waits for it, so lines appear in the order the test wrote them.
        /// </summary>
        private void addText(String text)
        {
            if (textBoxTest.InvokeRequired == true)
            {
                textBoxTest.Invoke((MethodInvoker)delegate()
                {
                    textBoxTest.AppendText(text);
                });
            }
            else
            {
                textBoxTest.AppendText(text);
            }
        }

        /// <summary>
        /// Shows a message box on the UI thread, as addText writes the log: the tests call it from
        /// their worker threads.
        /// </summary>
        private DialogResult showMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (textBoxTest.InvokeRequired == true)
            {
                return (DialogResult)textBoxTest.Invoke((Func<DialogResult>)delegate()
                {
                    return MessageBox.Show(text, caption, buttons, icon);
                });
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }
        #endregion

        /// <summary>
        /// Drives all polling. Each tick adds one to timerTicks for the testValueLoop timeouts,
        /// refreshes the four display boxes from testData, and requests testData.requestKey.
        /// readValue and testValueLoop therefore make progress only while this timer runs.
        /// </summary>
        private void timerTest_Tick(object sender, EventArgs e)
        {
            this.testData.timerTicks++;
            textBoxCommandValue.Text = this.testData.compareValue.ToString();
            textBoxActualValue.Text = this.testData.actualValue.ToString() + "    0x" + this.testData.actualValue.ToString("X");
            textBoxActualValue16Bit.Text = this.testData.actualValue16Bit.ToString();
            textBoxTimeout.Text = "timeout:" + this.testData.timerTicks.ToString()
                                                                + "   cycles:" + this.testData.numCycles;

            int driveId = driveParam.getCANopenSDOID(0);

            // 0x40 is the CANopen SDO upload request; the answer comes back through
            // receiveMessage.
            this.commDriver.write(driveId, 0x40, this.testData.requestKey, 0);
        }

        /// <summary>
        /// Points the timer's polling at key, clears valueReceived, and sleeps in 10 ms steps until
        /// receiveMessage stores a reply for it, with no time limit. It returns the data value; the
        /// 16-bit value and raw bytes of the same reply stay in testData.
        /// </summary>
        private int readValue(int key)
        {

            this.testData.requestKey = key;
            this.testData.valueReceived = false;

            while (this.testData.valueReceived == false)
            {
                Thread.Sleep(10);
            }
            return this.testData.actualValue;
        }

        /// <summary>
        /// Reads the cyclic check box on the UI thread through Invoke when called from a worker.
        /// The tests call it at the end of each cycle, so unchecking the box during a run ends the
        /// test after the cycle in progress.
        /// </summary>
        private bool runCyclic()
        {
            bool ret = false;
            if (this.checkBoxCyclic.InvokeRequired == true)
            {
                textBoxTest.Invoke((MethodInvoker)delegate()
                {
                    ret = this.checkBoxCyclic.Checked;
                });
            }
            else
            {
                ret = this.checkBoxCyclic.Checked;
            }

            return ret;
        }

        /// <summary>
        /// Creates and places the controls and connects the button and timer handlers. The 20 ms
        /// timer interval set here is replaced by the constructor and again by Start; Start also
        /// fills the date box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonStartTest = new System.Windows.Forms.Button();
            this.textBoxTest = new System.Windows.Forms.TextBox();
            this.timerTest = new System.Windows.Forms.Timer(this.components);
            this.buttonStopTest = new System.Windows.Forms.Button();
            this.labelTesterName = new System.Windows.Forms.Label();
            this.labelTest = new System.Windows.Forms.Label();
            this.textBoxTesterName = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.textBoxDate = new System.Windows.Forms.TextBox();
            this.labelTypeDrive = new System.Windows.Forms.Label();
            this.textBoxTypeDrive = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelSoftwareVersion1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCommandValue = new System.Windows.Forms.TextBox();
            this.labelActualValue = new System.Windows.Forms.Label();
            this.textBoxActualValue = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxActualValue16Bit = new System.Windows.Forms.TextBox();
            this.labelTimeout = new System.Windows.Forms.Label();
            this.textBoxTimeout = new System.Windows.Forms.TextBox();
            this.comboBoxTestType = new System.Windows.Forms.ComboBox();
            this.checkBoxCyclic = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.buttonSetOverride = new System.Windows.Forms.Button();
            this.textBoxOverride = new System.Windows.Forms.TextBox();
            this.labelResultFile = new System.Windows.Forms.Label();
            this.textBoxResultFile = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonStartTest
            // 
            this.buttonStartTest.Location = new System.Drawing.Point(12, 176);
            this.buttonStartTest.Name = "buttonStartTest";
            this.buttonStartTest.Size = new System.Drawing.Size(75, 23);
            this.buttonStartTest.TabIndex = 0;
            this.buttonStartTest.Text = "start";
            this.buttonStartTest.UseVisualStyleBackColor = true;
            this.buttonStartTest.Click += new System.EventHandler(this.buttonStartTest_Click);
            // 
            // textBoxTest
            // 
            this.textBoxTest.Location = new System.Drawing.Point(12, 205);
            this.textBoxTest.Multiline = true;
            this.textBoxTest.Name = "textBoxTest";
            this.textBoxTest.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTest.Size = new System.Drawing.Size(597, 357);
            this.textBoxTest.TabIndex = 1;
            // 
            // timerTest
            // 
            this.timerTest.Interval = 20;
            this.timerTest.Tick += new System.EventHandler(this.timerTest_Tick);
            // 
            // buttonStopTest
            // 
            this.buttonStopTest.Location = new System.Drawing.Point(93, 176);
            this.buttonStopTest.Name = "buttonStopTest";
            this.buttonStopTest.Size = new System.Drawing.Size(75, 23);
            this.buttonStopTest.TabIndex = 2;
            this.buttonStopTest.Text = "stop";
            this.buttonStopTest.UseVisualStyleBackColor = true;
            this.buttonStopTest.Click += new System.EventHandler(this.buttonStopTest_Click);
            // 
            // labelTesterName
            // 
            this.labelTesterName.AutoSize = true;
            this.labelTesterName.Location = new System.Drawing.Point(12, 47);
            this.labelTesterName.Name = "labelTesterName";
            this.labelTesterName.Size = new System.Drawing.Size(35, 13);
            this.labelTesterName.TabIndex = 3;
            this.labelTesterName.Text = "Name";
            // 
            // labelTest
            // 
            this.labelTest.AutoSize = true;
            this.labelTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTest.Location = new System.Drawing.Point(8, 9);
            this.labelTest.Name = "labelTest";
            this.labelTest.Size = new System.Drawing.Size(130, 20);
            this.labelTest.TabIndex = 4;
            this.labelTest.Text = "Automatic Test";
            // 
            // textBoxTesterName
            // 
            this.textBoxTesterName.Location = new System.Drawing.Point(108, 44);
            this.textBoxTesterName.Name = "textBoxTesterName";
            this.textBoxTesterName.Size = new System.Drawing.Size(171, 20);
            this.textBoxTesterName.TabIndex = 5;
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(12, 73);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(30, 13);
            this.labelDate.TabIndex = 6;
            this.labelDate.Text = "Date";
            // 
            // textBoxDate
            // 
            this.textBoxDate.Location = new System.Drawing.Point(108, 70);
            this.textBoxDate.Name = "textBoxDate";
            this.textBoxDate.Size = new System.Drawing.Size(171, 20);
            this.textBoxDate.TabIndex = 7;
            // 
            // labelTypeDrive
            // 
            this.labelTypeDrive.AutoSize = true;
            this.labelTypeDrive.Location = new System.Drawing.Point(12, 99);
            this.labelTypeDrive.Name = "labelTypeDrive";
            this.labelTypeDrive.Size = new System.Drawing.Size(57, 13);
            this.labelTypeDrive.TabIndex = 8;
            this.labelTypeDrive.Text = "Type drive";
            // 
            // textBoxTypeDrive
            // 
            this.textBoxTypeDrive.Location = new System.Drawing.Point(108, 96);
            this.textBoxTypeDrive.Name = "textBoxTypeDrive";
            this.textBoxTypeDrive.Size = new System.Drawing.Size(171, 20);
            this.textBoxTypeDrive.TabIndex = 9;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(108, 122);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(171, 20);
            this.textBox1.TabIndex = 10;
            // 
            // labelSoftwareVersion1
            // 
            this.labelSoftwareVersion1.AutoSize = true;
            this.labelSoftwareVersion1.Location = new System.Drawing.Point(12, 125);
            this.labelSoftwareVersion1.Name = "labelSoftwareVersion1";
            this.labelSoftwareVersion1.Size = new System.Drawing.Size(86, 13);
            this.labelSoftwareVersion1.TabIndex = 11;
            this.labelSoftwareVersion1.Text = "Software version";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 578);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Command value";
            // 
            // textBoxCommandValue
            // 
            this.textBoxCommandValue.Location = new System.Drawing.Point(120, 575);
            this.textBoxCommandValue.Name = "textBoxCommandValue";
            this.textBoxCommandValue.Size = new System.Drawing.Size(171, 20);
            this.textBoxCommandValue.TabIndex = 12;
            // 
            // labelActualValue
            // 
            this.labelActualValue.AutoSize = true;
            this.labelActualValue.Location = new System.Drawing.Point(12, 604);
            this.labelActualValue.Name = "labelActualValue";
            this.labelActualValue.Size = new System.Drawing.Size(67, 13);
            this.labelActualValue.TabIndex = 15;
            this.labelActualValue.Text = "Actual Value";
            // 
            // textBoxActualValue
            // 
            this.textBoxActualValue.Location = new System.Drawing.Point(120, 601);
            this.textBoxActualValue.Name = "textBoxActualValue";
            this.textBoxActualValue.Size = new System.Drawing.Size(171, 20);
            this.textBoxActualValue.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(320, 604);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Actual Value 16Bit";
            // 
            // textBoxActualValue16Bit
            // 
            this.textBoxActualValue16Bit.Location = new System.Drawing.Point(428, 601);
            this.textBoxActualValue16Bit.Name = "textBoxActualValue16Bit";
            this.textBoxActualValue16Bit.Size = new System.Drawing.Size(171, 20);
            this.textBoxActualValue16Bit.TabIndex = 16;
            // 
            // labelTimeout
            // 
            this.labelTimeout.AutoSize = true;
            this.labelTimeout.Location = new System.Drawing.Point(12, 630);
            this.labelTimeout.Name = "labelTimeout";
            this.labelTimeout.Size = new System.Drawing.Size(67, 13);
            this.labelTimeout.TabIndex = 19;
            this.labelTimeout.Text = "Actual Value";
            // 
            // textBoxTimeout
            // 
            this.textBoxTimeout.Location = new System.Drawing.Point(120, 627);
            this.textBoxTimeout.Name = "textBoxTimeout";
            this.textBoxTimeout.Size = new System.Drawing.Size(171, 20);
            this.textBoxTimeout.TabIndex = 18;
            // 
            // comboBoxTestType
            // 
            this.comboBoxTestType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTestType.FormattingEnabled = true;
            this.comboBoxTestType.Location = new System.Drawing.Point(174, 178);
            this.comboBoxTestType.Name = "comboBoxTestType";
            this.comboBoxTestType.Size = new System.Drawing.Size(294, 21);
            this.comboBoxTestType.TabIndex = 20;
            // 
            // checkBoxCyclic
            // 
            this.checkBoxCyclic.AutoSize = true;
            this.checkBoxCyclic.Location = new System.Drawing.Point(487, 180);
            this.checkBoxCyclic.Name = "checkBoxCyclic";
            this.checkBoxCyclic.Size = new System.Drawing.Size(53, 17);
            this.checkBoxCyclic.TabIndex = 21;
            this.checkBoxCyclic.Text = "cyclic";
            this.checkBoxCyclic.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 22;
            this.label3.Text = "Hardwre version";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(357, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "serial number";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(357, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "revision number";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(364, 103);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "article code";
            // 
            // buttonSetOverride
            // 
            this.buttonSetOverride.Location = new System.Drawing.Point(12, 653);
            this.buttonSetOverride.Name = "buttonSetOverride";
            this.buttonSetOverride.Size = new System.Drawing.Size(99, 23);
            this.buttonSetOverride.TabIndex = 99;
            this.buttonSetOverride.Text = "setOverride";
            this.buttonSetOverride.UseVisualStyleBackColor = true;
            this.buttonSetOverride.Click += new System.EventHandler(this.buttonSetOverride_Click);
            // 
            // textBoxOverride
            // 
            this.textBoxOverride.Location = new System.Drawing.Point(120, 655);
            this.textBoxOverride.Name = "textBoxOverride";
            this.textBoxOverride.Size = new System.Drawing.Size(124, 20);
            this.textBoxOverride.TabIndex = 98;
            // 
            // labelResultFile
            // 
            this.labelResultFile.AutoSize = true;
            this.labelResultFile.Location = new System.Drawing.Point(13, 695);
            this.labelResultFile.Name = "labelResultFile";
            this.labelResultFile.Size = new System.Drawing.Size(56, 13);
            this.labelResultFile.TabIndex = 101;
            this.labelResultFile.Text = "Result File";
            // 
            // textBoxResultFile
            // 
            this.textBoxResultFile.Location = new System.Drawing.Point(121, 692);
            this.textBoxResultFile.Name = "textBoxResultFile";
            this.textBoxResultFile.Size = new System.Drawing.Size(383, 20);
            this.textBoxResultFile.TabIndex = 100;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(510, 690);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(99, 23);
            this.buttonBrowse.TabIndex = 102;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // FormTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 747);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.labelResultFile);
            this.Controls.Add(this.textBoxResultFile);
            this.Controls.Add(this.buttonSetOverride);
            this.Controls.Add(this.textBoxOverride);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxCyclic);
            this.Controls.Add(this.comboBoxTestType);
            this.Controls.Add(this.labelTimeout);
            this.Controls.Add(this.textBoxTimeout);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxActualValue16Bit);
            this.Controls.Add(this.labelActualValue);
            this.Controls.Add(this.textBoxActualValue);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCommandValue);
            this.Controls.Add(this.labelSoftwareVersion1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBoxTypeDrive);
            this.Controls.Add(this.labelTypeDrive);
            this.Controls.Add(this.textBoxDate);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.textBoxTesterName);
            this.Controls.Add(this.labelTest);
            this.Controls.Add(this.labelTesterName);
            this.Controls.Add(this.buttonStopTest);
            this.Controls.Add(this.textBoxTest);
            this.Controls.Add(this.buttonStartTest);
            this.Name = "FormTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormTest";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Disposing the component container also disposes the test timer, which was created in
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets resultFile, the folder for EEPROMTests.xml, and shows it in the text box; a
        /// cancelled dialog keeps the earlier folder.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = @"C:\Data";
            DialogResult res = folderDialog.ShowDialog();
            if (res == DialogResult.OK)
                this.textBoxResultFile.Text = this.resultFile = folderDialog.SelectedPath;
        }

        /// <summary>
        /// Returns the dictionary passed to the constructor; the EEPROM test walks its list.
        /// </summary>
        private CANopenObjectDictionary GetObjectDictionary()
        {
            return this.objectDict;
        }
    }
}
