/*
 * Numeric command codes and bit-flag status values for writing, reading and erasing parameter data
 * in EEPROM.
 */
using System.CodeDom;
using System.Drawing.Drawing2D;

namespace MotionControlInterface.Drive.Functions.Parameter
{
  class EEPROMData
  {
    public enum EEPROMDATA_Commands
    {
      EEPROMDATA_WRITE_ALL_PARAM     = 0,
      EEPROMDATA_WRITE_MOTOR_PARAM,
      EEPROMDATA_WRITE_DRIVE_PARAM,
      EEPROMDATA_WRITE_MOTIONTASK,   //3
      /// <summary>
      /// Each read code is its matching write code plus 4, e.g. motor parameters write 1 and read
      /// 5.
      /// </summary>
      EEPROMDATA_READ_ALL_PARAM      = 4,
      EEPROMDATA_READ_MOTOR_PARAM,
      EEPROMDATA_READ_DRIVE_PARAM,
      EEPROMDATA_READ_MOTIONTASK,    //7
      EEPROMDATA_ERASE_ALL_PARAM     = 8,
      EEPROMDATA_RESET_STATUS = 9,
      EEPROMDATA_RESET_NIOS = 10,

    };

    public enum EEPROMDATA_Status
    {
      /// <summary>
      /// Each status is a single bit, so results combine with OR, e.g. write success and read
      /// success give 2 | 8 = 10.
      /// </summary>
      EEPROMDATA_WRITE_ERROR        = 1 << 0,
      EEPROMDATA_WRITE_SUCCESS      = 1 << 1,
      EEPROMDATA_READ_ERROR         = 1 << 2,
      EEPROMDATA_READ_SUCCESS       = 1 << 3,
      EEPROMDATA_ERASE_ERROR        = 1 << 4,
      EEPROMDATA_ERASE_SUCCESS      = 1 << 5,
    }
  }
}
