/*
 * Checks the CANopen helper logic against fixed inputs. Status words are decoded into drive and
 * homing states, a digital input setting is packed into one integer, and PDO COB-IDs are derived
 * from a node ID. Positions are converted through the shared UnitManager, and an XDD file is read
 * into a CANopenObjectDictionary and passed through the parameter file. The unit test changes
 * static unit, gear and pitch settings that other tests also read, so it puts them back in a
 * finally block.
 */
using System;
using System.IO;
using MotionControlInterface.Drive.Utilities;
using MotionControlInterface.Units;
using MotionControlInterface.utils.canopen;
using Xunit;
using DS = MotionControlInterface.utils.canopen.DriveState.DriveStates;
using HS = MotionControlInterface.utils.canopen.Homing.HOMING_States;

namespace MotionControlInterface.Tests
{
    public class CanopenLogicTests
    {
        [Fact]
        public void StatusWordGivesDriveState()
        {
            // The state sits in the low bits of the status word: 0x0637 and 0x0233 differ in bits
            // 2 and 10 (0x0404), and only 0x0637 is expected to give operation enabled.
            Assert.Equal((int)DS.DRIVESTATEMACHINE_SWITCH_ON_DISABLED, DriveState.getDriveStateEnum(0x0250));
            Assert.Equal((int)DS.DRIVESTATEMACHINE_READY_TO_SWITCH_ON, DriveState.getDriveStateEnum(0x0231));
            Assert.Equal((int)DS.DRIVESTATEMACHINE_SWITCHED_ON, DriveState.getDriveStateEnum(0x0233));
            Assert.Equal((int)DS.DRIVESTATEMACHINE_OPERATION_ENABLED, DriveState.getDriveStateEnum(0x0637));
            Assert.Equal((int)DS.DRIVESTATEMACHINE_QUICK_STOP_ACTIVE, DriveState.getDriveStateEnum(0x0217));
            Assert.Equal((int)DS.DRIVESTATEMACHINE_FAULT, DriveState.getDriveStateEnum(0x0218));
        }

        [Fact]
        public void StatusWordGivesHomingState()
        {
            // All four words are 0x0237 plus some of bits 10 (0x0400), 12 (0x1000) and 13
            // (0x2000): bit 10 alone is idle, bit 12 alone is the search start, bits 10 and 12 are
            // success, and bits 10 and 13 are the zero-velocity error.
            Assert.Equal((int)HS.HOMING_STATE_IDLE, Homing.homingState(0x0637));
            Assert.Equal((int)HS.HOMING_STATE_START_SEARCH1, Homing.homingState(0x1237));
            Assert.Equal((int)HS.HOMING_STATE_SUCCESS, Homing.homingState(0x1637));
            Assert.Equal((int)HS.HOMING_STATE_ERROR_VEL_ZERO, Homing.homingState(0x2637));
        }

        [Fact]
        public void DigitalInputsPackOneBytePerInput()
        {
            // Read as four (value, flag) pairs, the expected integer has one byte per pair equal
            // to value | flag << 5, with the first pair in the lowest byte: 3|1<<5 = 0x23, 1 =
            // 0x01, 2 = 0x02, 15|1<<5 = 0x2F.
            Assert.Equal(0x2F020123, DigitalIO.getConfig(3, 1, 1, 0, 2, 0, 15, 1));
        }

        [Fact]
        public void PdoIdsFollowNodeId()
        {
            // Receive PDO n starts at 0x200 + n*0x100 and transmit PDO n at 0x180 + n*0x100, plus
            // the node ID: 0x300+5 = 0x305, 0x180+5 = 0x185, 0x480+5 = 0x485. Passing false sets
            // bit 31, giving 0x80000485, which needs unchecked to be held in an int.
            Assert.Equal(0x305, PDOManager.getCANopenReceivePDOID(1, 5, true));
            Assert.Equal(0x185, PDOManager.getCANopenTransmitPDOID(0, 5, true));
            Assert.Equal(unchecked((int)0x80000485), PDOManager.getCANopenTransmitPDOID(3, 5, false));
        }

        [Fact]
        public void PositionConvertsToCountsAndBack()
        {
            // The position unit is process-wide state held by UnitManager.UManager, so the
            // conversions below use whatever unit was set last. Here 180 degrees is half a turn
            // and is expected as 32768 counts.
            UnitManager.UManager.UnitChanged((int)UnitType.Position, (int)PositionUnits.Degrees);
            try
            {
                Assert.Equal(32768, UnitManager.ConvertSourceToDriveUnits(180.0, UnitType.Position));
                Assert.Equal(180.0, UnitManager.ConvertDriveToTargetUnits(32768, UnitType.Position));
                // A gear of 2 motor turns per load turn doubles the counts.
                ApplicationSettings.gearRatioRot = 2.0;
                // The backward conversion must give exactly 180.0 again, so the two directions
                // stay inverse with the gear ratio applied.
                Assert.Equal(65535, UnitManager.ConvertSourceToDriveUnits(180.0, UnitType.Position));
                Assert.Equal(180.0, UnitManager.ConvertDriveToTargetUnits(65535, UnitType.Position));
                // On a 5 mm spindle one turn is 5000 micrometres.
                ApplicationSettings.gearRatioRot = 1.0;
                UnitManager.LinearSpindlePitch = 5;
                // The unit is switched only after the pitch is set. With a 5 mm pitch, 5000
                // micrometres is one turn, expected as 65535 counts.
                UnitManager.UManager.UnitChanged((int)UnitType.Position, (int)PositionUnits.Micrometer);
                Assert.Equal(65535, UnitManager.ConvertSourceToDriveUnits(5000.0, UnitType.Position));
                Assert.Equal(5000.0, UnitManager.ConvertDriveToTargetUnits(65535, UnitType.Position));
            }
            finally
            {
                // Restores pitch 0, gear 1 and counts, the settings the other tests start from.
                UnitManager.LinearSpindlePitch = 0;
                ApplicationSettings.gearRatioRot = 1.0;
                UnitManager.UManager.UnitChanged((int)UnitType.Position, (int)PositionUnits.Counts);
            }
        }

        [Fact]
        public void XddFileLoadsObjectsAndSubObjects()
        {
            // A GUID in the name keeps runs from sharing or overwriting each other's file.
            string xdd = Path.Combine(Path.GetTempPath(), "mci_" + Guid.NewGuid().ToString("N") + ".xdd");
            // Holds one plain object (objectType 7) and one record (objectType 9) with two
            // sub-objects. The COB-ID default is written relative to $NODEID.
            File.WriteAllText(xdd, "<ISO15745ProfileContainer><ObjectList>\n" +
                "<CANopenObject index=\"6041\" name=\"Statusword\" objectType=\"7\" dataType=\"0006\" accessType=\"ro\" defaultValue=\"0x0250\" lowLimit=\"0\" highLimit=\"0xFFFF\"/>\n" +
                "<CANopenObject index=\"1400\" name=\"RPDO1\" objectType=\"9\" subNumber=\"2\">\n" +
                " <CANopenSubObject subIndex=\"00\" name=\"Entries\" objectType=\"7\" dataType=\"0005\" accessType=\"const\" defaultValue=\"2\" lowLimit=\"0\" highLimit=\"2\"/>\n" +
                " <CANopenSubObject subIndex=\"01\" name=\"COB-ID\" objectType=\"7\" dataType=\"0007\" accessType=\"rw\" defaultValue=\"$NODEID+0x200\" lowLimit=\"0\" highLimit=\"0xFFFFFFFF\"/>\n" +
                "</CANopenObject>\n</ObjectList></ISO15745ProfileContainer>\n");
            var dict = new CANopenObjectDictionary();
            try
            {
                // The return value counts the two CANopenObject elements, while the dictionary
                // gets one entry per plain object or sub-object, three in all (see the Count check
                // below).
                Assert.Equal(2, CANopenDictionaryHandler.readFromXMLFile(xdd, dict, false));
                // both readers close their file, so it can be written again at once
                string version = null;
                CANopenDictionaryHandler.writeToParameterFile(xdd, dict);
                // Fills version from the file written just before, which must hold the program's
                // own VERSION_STRING.
                CANopenDictionaryHandler.readFromParameterFile(xdd, dict, ref version);
                CANopenDictionaryHandler.writeToParameterFile(xdd, dict);
                Assert.Equal(MotionControlInterface.Drive.SoftwareVersion.VERSION_STRING, version);
            }
            finally
            {
                File.Delete(xdd);
            }

            // The dictionary stays in memory after the file is deleted. Its keys are index << 16 |
            // sub-index, so 0x6041 becomes 0x60410000 and 0x1400 sub 1 becomes 0x14000001.
            Assert.Equal(3, dict.list.Count);
            var status = dict.list[0x60410000];
            Assert.Equal("Statusword", status.objName);
            // The default "0x0250" is taken as hex, "ro" maps to READ_ONLY and "0xFFFF" becomes
            // the unsigned limit 0xFFFF.
            Assert.Equal(0x0250, status.value);
            Assert.Equal((ushort)CANopenObjectDictionary.ObjectAccess.READ_ONLY, status.accessType);
            Assert.Equal(0xFFFFu, status.highLimit);
            var cobId = dict.list[0x14000001];
            Assert.Equal("RPDO1", cobId.objName);
            Assert.Equal("COB-ID", cobId.subObjName);
            // "$NODEID+0x200" yields 0x200, so the node ID counts as 0 while this file is read.
            // Data type 0007 maps to UNSIGNED32 and "rw" to READ_WRITE.
            Assert.Equal(0x200, cobId.value);
            Assert.Equal((ushort)CANopenObjectDictionary.ObjectDataType.DATATYPE_UNSIGNED_INTEGER32, cobId.dataType);
            Assert.Equal((ushort)CANopenObjectDictionary.ObjectAccess.READ_WRITE, cobId.accessType);
        }
    }
}
