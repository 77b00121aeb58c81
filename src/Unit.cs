/*
 * Converts between raw integer drive values and user-facing units for position, velocity,
 * acceleration, voltage, current and temperature, and builds Unit objects that carry a name, a
 * display name and a unit category. The enum-based constructors fill both names from the
 * EnumDescriptionAttribute on one enum member. Conversions run through two public dispatchers
 * keyed on UnitType, and each dispatcher calls one per-category converter. A unit code of -1 tells
 * a converter to read the current unit choice from ApplicationSettings. Motion quantities are
 * scaled by 65536 counts per revolution and by the gearRatioRot / gearRatioLin quotient, also read
 * from ApplicationSettings, so results depend on that shared state at the moment of the call;
 * electrical values use a factor of 1000, and temperature is Celsius on the drive side.
 */
namespace MotionControlInterface
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MotionControlInterface.Drive.Utilities.GUI.EnumUtils;
    using MotionControlInterface.Drive.Utilities;

    /// <summary>
    /// Represents a unit with a display modifier and a target drive unit.
    /// </summary>
    public class Unit
    {
        /// <summary>
        /// Drive counts per revolution.
        /// </summary>
        private const int COUNTS_PER_REV_STD = 0x10000;

        /// <summary>
        /// Name of a unit.
        /// </summary>
        private String _name;

        /// <summary>
        /// Display Name of a unit.
        /// </summary>
        private string _displayName;

        /// <summary>
        /// Unit Type
        /// </summary>
        private UnitType _unitType;

        /// <summary>
        /// Creates a new Unit with the given name and type.
        /// </summary>
        /// <param name="name">Name of a Unit.</param>
        /// <param name="displayName">Display Name of a Unit.</param>
        /// <param name="unit">Enum Type.</param>
        public Unit(String name, string displayName, UnitType unit)
        {
            // Stores the arguments as given, with no checks, so a null name is kept and returned
            // by Name and DisplayName; the two-argument constructor passes the same name twice so
            // both fields start equal.
            _name = name;
            _displayName = displayName;
            _unitType = unit;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        /// <param name="name">Name of a unit.</param>
        /// <param name="unit">Type of the unit</param>
        public Unit(String name, UnitType unit) : this(name, name, unit) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        /// <param name="unit">Unit type</param>
        public Unit(UnitType unit)
        {
            // The category is stored before the lookup, so it is set even when no description is
            // found.
            _unitType = unit;

            System.Reflection.MemberInfo[] memInfo;
            string untDescrip = String.Empty;

            // Each category picks one fixed default member, for example Counts for Position or
            // Volts for Voltage; the Unit is named after that member's description text, not after
            // its identifier.
            switch (unit)
            {
                case UnitType.Acceleration:
                    memInfo = typeof(AccelerationUnits).GetMember((AccelerationUnits.CountsPerSecondSquared).ToString());
                    break;
                case UnitType.Current:
                    memInfo = typeof(CurrentUnits).GetMember((CurrentUnits.Amperes).ToString());
                    break;
                case UnitType.Position:
                    memInfo = typeof(PositionUnits).GetMember((PositionUnits.Counts).ToString());
                    break;
                case UnitType.Temperature:
                    memInfo = typeof(TemperatureUnits).GetMember((TemperatureUnits.Celsius).ToString());
                    break;
                case UnitType.Velocity:
                    memInfo = typeof(VelocityUnits).GetMember((VelocityUnits.CountsPerSecond).ToString());
                    break;
                case UnitType.Voltage:
                    memInfo = typeof(VoltageUnits).GetMember((VoltageUnits.Volts).ToString());
                    break;
                case UnitType.None:
                default:
                    // None, or any UnitType value not listed above, leaves memInfo null and takes
                    // the empty-name branch; the parameterless constructor always ends up here.
                    memInfo = null;
                    break;
            }

            if (memInfo != null)
            {
                // GetMember is given the member's identifier, and the code reads the first match
                // and its first EnumDescriptionAttribute; the member must carry that attribute,
                // otherwise the [0] index on customAttributes throws IndexOutOfRangeException.
                object[] customAttributes = memInfo[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                untDescrip = ((EnumDescriptionAttribute)customAttributes[0]).Description;
                // Name and DisplayName start identical; only the property setters can make them
                // differ afterward.
                this._displayName = this._name = untDescrip;
            }
            else
            {
                this._displayName = this._name = String.Empty;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        /// <param name="posUnit">Enum PositionUnits</param>
        public Unit(PositionUnits posUnit)
        {
            System.Reflection.MemberInfo[] memInfo;
            string untDescrip = String.Empty;

            _unitType = UnitType.Position;
            // The member is looked up by the text from ToString(); for a number not defined in
            // PositionUnits, ToString gives digits, GetMember returns an empty array and
            // memInfo[0] throws IndexOutOfRangeException.
            memInfo = typeof(PositionUnits).GetMember(posUnit.ToString());

            if (memInfo != null)
            {
                object[] customAttributes = memInfo[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                untDescrip = ((EnumDescriptionAttribute)customAttributes[0]).Description;
                this._displayName = this._name = untDescrip;
            }
            else
            {
                this._displayName = this._name = String.Empty;
            }

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        /// <param name="velUnit">Enum VelocityUnits</param>
        public Unit(VelocityUnits velUnit)
        {
            System.Reflection.MemberInfo[] memInfo;
            string untDescrip = String.Empty;

            _unitType = UnitType.Velocity;
            // Same lookup as the PositionUnits constructor with the category fixed to Velocity;
            // both names become the member's description.
            memInfo = typeof(VelocityUnits).GetMember(velUnit.ToString());

            if (memInfo != null)
            {
                object[] customAttributes = memInfo[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                untDescrip = ((EnumDescriptionAttribute)customAttributes[0]).Description;
                this._displayName = this._name = untDescrip;
            }
            else
            {
                this._displayName = this._name = String.Empty;
            }

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        /// <param name="accUnit">Enum AccelerationUnits.</param>
        public Unit(AccelerationUnits accUnit)
        {
            System.Reflection.MemberInfo[] memInfo;
            string untDescrip = String.Empty;

            _unitType = UnitType.Acceleration;
            // Same description lookup as the other enum constructors, with the category fixed to
            // Acceleration.
            memInfo = typeof(AccelerationUnits).GetMember(accUnit.ToString());

            if (memInfo != null)
            {
                object[] customAttributes = memInfo[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                untDescrip = ((EnumDescriptionAttribute)customAttributes[0]).Description;
                this._displayName = this._name = untDescrip;
            }
            else
            {
                this._displayName = this._name = String.Empty;
            }

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        public Unit(VoltageUnits vUnit)
        {
            System.Reflection.MemberInfo[] memInfo;
            string untDescrip = String.Empty;

            _unitType = UnitType.Voltage;
            // Same description lookup, category fixed to Voltage; a member without an
            // EnumDescriptionAttribute throws when indexed.
            memInfo = typeof(VoltageUnits).GetMember(vUnit.ToString());

            if (memInfo != null)
            {
                object[] customAttributes = memInfo[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                untDescrip = ((EnumDescriptionAttribute)customAttributes[0]).Description;
                this._displayName = this._name = untDescrip;
            }
            else
            {
                this._displayName = this._name = String.Empty;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        public Unit(CurrentUnits currUnit)
        {
            System.Reflection.MemberInfo[] memInfo;
            string untDescrip = String.Empty;

            _unitType = UnitType.Current;
            // Same description lookup, category fixed to Current.
            memInfo = typeof(CurrentUnits).GetMember(currUnit.ToString());

            if (memInfo != null)
            {
                object[] customAttributes = memInfo[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                untDescrip = ((EnumDescriptionAttribute)customAttributes[0]).Description;
                this._displayName = this._name = untDescrip;
            }
            else
            {
                this._displayName = this._name = String.Empty;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        public Unit(TemperatureUnits tempUnit)
        {
            System.Reflection.MemberInfo[] memInfo;
            string untDescrip = String.Empty;

            _unitType = UnitType.Temperature;
            // Same description lookup, category fixed to Temperature.
            memInfo = typeof(TemperatureUnits).GetMember(tempUnit.ToString());

            if (memInfo != null)
            {
                object[] customAttributes = memInfo[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                untDescrip = ((EnumDescriptionAttribute)customAttributes[0]).Description;
                this._displayName = this._name = untDescrip;
            }
            else
            {
                this._displayName = this._name = String.Empty;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Unit" /> class.
        /// </summary>
        public Unit()
            : this(UnitType.None) { }

        /// <summary>
        /// Gets or sets Display Name for a Unit.
        /// </summary>
        public String DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Gets or sets Name of a Unit.
        /// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets Unit Type (Position, Velocity, etc...).
        /// </summary>
        public UnitType UnitTyp
        {
            get { return _unitType; }
            // Changing the category here does not refresh Name or DisplayName, so after a change
            // they can still describe a unit of the old category.
            set { _unitType = value; }
        }

        /// <summary>
        /// Gets a list of all Possible <see cref="PositionUnits">PositionUnits</see>
        /// </summary>
        public static IEnumerable<PositionUnits> PositionUnitsStrings
        {
            // Enum.GetValues returns an array typed as the enum, which is why the cast to
            // IEnumerable succeeds; values come in order of their underlying numbers and are enum
            // values, not strings, despite the property name.
            get { return (IEnumerable<PositionUnits>)(Enum.GetValues(typeof(PositionUnits))); }
        }

        /// <summary>
        /// Gets a list of all Possible <see cref="VelocityUnits">VelocityUnits</see>
        /// </summary>
        public static IEnumerable<VelocityUnits> VelocityUnitsStrings
        {
            // Same pattern for VelocityUnits, typically used to fill a choice list.
            get { return (IEnumerable<VelocityUnits>)(Enum.GetValues(typeof(VelocityUnits))); }
        }

        /// <summary>
        /// Gets a list of all Possible <see cref="AccelerationUnits">AccelerationUnits</see>
        /// </summary>
        public static IEnumerable<AccelerationUnits> AccelerationUnitsStrings
        {
            get { return (IEnumerable<AccelerationUnits>)(Enum.GetValues(typeof(AccelerationUnits))); }
        }

        /// <summary>
        /// Gets a list of all Possible <see cref="VoltageUnits">VoltageUnits</see>
        /// </summary>
        public static IEnumerable<VoltageUnits> VoltageUnitsStrings
        {
            get { return (IEnumerable<VoltageUnits>)(Enum.GetValues(typeof(VoltageUnits))); }
        }

        /// <summary>
        /// Gets a list of all Possible <see cref="CurrentUnits">CurrentUnits</see>
        /// </summary>
        public static IEnumerable<CurrentUnits> CurrentUnitsStrings
        {
            get { return (IEnumerable<CurrentUnits>)(Enum.GetValues(typeof(CurrentUnits))); }
        }

        /// <summary>
        /// Gets a list of all Possible <see cref="TemperatureUnits">TemperatureUnits</see>
        /// </summary>
        public static IEnumerable<TemperatureUnits> TemperatureUnitsStrings
        {
            get { return (IEnumerable<TemperatureUnits>)(Enum.GetValues(typeof(TemperatureUnits))); }
        }

        /// <summary>
        /// Turns a raw drive integer into a double in the requested unit of the given category;
        /// targetUnit is the integer value of that category's unit enum, or -1 to use the unit
        /// currently chosen in ApplicationSettings. None returns the value unchanged as a double,
        /// and a UnitType outside the listed cases returns 0.
        /// </summary>
        public static double ConvertDriveToTargetUnits(int v, UnitType type, int targetUnit)
        {
            double returnValue = 0;

            switch (type)
            {
                case UnitType.None:
                    returnValue = Convert.ToDouble(v);
                    break;
                case UnitType.Position:
                    returnValue = ConvertPositionDriveToTargetUnits(v, targetUnit);
                    break;
                case UnitType.Velocity:
                    returnValue = ConvertVelocityDriveToTargetUnits(v, targetUnit);
                    break;
                case UnitType.Acceleration:
                    returnValue = ConvertAccelerationDriveToTargetUnits(v, targetUnit);
                    break;
                case UnitType.Voltage:
                    returnValue = ConvertVoltageDriveToTargetUnits(v, targetUnit);
                    break;
                case UnitType.Current:
                    returnValue = ConvertCurrentDriveToTargetUnits(v, targetUnit);
                    break;
                case UnitType.Temperature:
                    returnValue = ConvertTemperatureDriveToTargetUnits(v, targetUnit);
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Passes -1, so the result follows whichever unit ApplicationSettings holds at call time;
        /// two calls with the same input can differ if the setting changes in between.
        /// </summary>
        public static double ConvertDriveToTargetUnits(int v, UnitType type)
        {
            return ConvertDriveToTargetUnits(v, type, -1);
        }

        /// <summary>
        /// Converts a double to a drive based value.
        /// </summary>
        /// <param name="v">Value to convert.</param>
        /// <param name="type">Type of Unit.</param>
        /// <returns>Integer Value for set to the drive.</returns>
        public static int ConvertSourceToDriveUnits(double v, UnitType type, int sourceUnit)
        {
            // Inverse of ConvertDriveToTargetUnits: turns a user value in sourceUnit, or in the
            // ApplicationSettings unit when -1, into the integer written to the drive. For None,
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 gives 2 and
            // 3.5 gives 4, and it throws OverflowException beyond the int range.
            int retV = 0;

            switch (type)
            {
                case UnitType.None:
                    retV = Convert.ToInt32(v);
                    break;
                case UnitType.Position:
                    retV = ConvertPositionSourceToDriveUnits(v, sourceUnit);
                    break;
                case UnitType.Velocity:
                    retV = ConvertVelocitySourceToDriveUnits(v, sourceUnit);
                    break;
                case UnitType.Acceleration:
                    retV = ConvertAccelerationSourceToDriveUnits(v, sourceUnit);
                    break;
                case UnitType.Voltage:
                    retV = ConvertVoltageSourceToDriveUnits(v, sourceUnit);
                    break;
                case UnitType.Current:
                    retV = ConvertCurrentSourceToDriveUnits(v, sourceUnit);
                    break;
                case UnitType.Temperature:
                    retV = ConvertTemperatureSourceToDriveUnits(v, sourceUnit);
                    break;
            }

            return retV;
        }

        public static int ConvertSourceToDriveUnits(double v, UnitType type)
        {
            // Uses the -1 sentinel, so the source unit is read from ApplicationSettings.
            return ConvertSourceToDriveUnits(v, type, -1);
        }

        /// <summary>
        /// Counts pass through unchanged; rotary units divide by 65536 counts per revolution, for
        /// example 16384 counts gives 0.25 rev, 90.0 degrees or 1.5708 rad after rounding. Inches
        /// applies the same per-revolution division as Revolutions.
        /// </summary>
        private static double ConvertPositionDriveToTargetUnits(int v, int targetUnit)
        {
            double returnVal = 0;
            double value = v;

            // -1 is the sentinel for the shared setting; any other value is matched directly
            // against the PositionUnits numbers.
            if (targetUnit == -1)
            {
                targetUnit = ApplicationSettings.positionUnits;
            }

            switch (targetUnit)
            {
                case (int)PositionUnits.Counts:
                    returnVal = value;
                    break;
                case (int)PositionUnits.Revolutions:
                    returnVal = value / COUNTS_PER_REV_STD;
                    // Math.Round with no mode rounds halves to even; revolutions and radians keep
                    // 4 decimals and degrees keep 2.
                    returnVal = Math.Round(returnVal, 4);
                    break;
                case (int)PositionUnits.Degrees:
                    returnVal = value * 360.0 / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 2);
                    break;
                case (int)PositionUnits.Radians:
                    returnVal = value * 2.0 * Math.PI / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
                case (int)PositionUnits.Inches:
                    returnVal = value / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
            }

            // This division applies to every target unit, Counts included, and it happens after
            // rounding, so the final value can have more decimals than the rounding kept. With a
            // quotient of 2, 32768 counts in revolutions gives 0.5 / 2 = 0.25. An unmatched target
            // unit leaves 0, which stays 0.
            returnVal /= (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
            return returnVal;
        }

        private static double ConvertVelocityDriveToTargetUnits(int v, int targetUnit)
        {
            double returnVal = 0;
            // Works in double from the start, so the multiplications by 360 or 60 cannot overflow
            // int.
            double value = v;

            if (targetUnit == -1)
            {
                targetUnit = ApplicationSettings.velocityUnits;
            }

            // Example: 65536 counts/s gives 60 rpm, 1 rev/s, 360 deg/s or 6.2832 rad/s, before the
            // gear-ratio division below.
            switch (targetUnit)
            {
                case (int)VelocityUnits.CountsPerSecond:
                    returnVal = value;
                    break;
                case (int)VelocityUnits.RevolutionsMinute:
                    returnVal = value * 60.0 / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 2);
                    break;
                case (int)VelocityUnits.RevolutionsPerSecond:
                    returnVal = value / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
                case (int)VelocityUnits.DegreesPerSecond:
                    returnVal = value * 360.0 / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 2);
                    break;
                case (int)VelocityUnits.RadiansPerSecond:
                    returnVal = value * 2.0 * Math.PI / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
                case (int)VelocityUnits.InchesPerSecond:
                    returnVal = value / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
            }

            // The gear ratio is applied the same way as for position, so position, velocity and
            // acceleration stay consistent with each other for a given ApplicationSettings state.
            returnVal /= (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
            return returnVal;
        }

        private static double ConvertAccelerationDriveToTargetUnits(int v, int targetUnit)
        {
            double returnVal = 0;
            double value = v;

            if (targetUnit == -1)
            {
                targetUnit = ApplicationSettings.accelerationUnits;
            }

            // Same count-per-revolution scaling as velocity, all rounded to 4 decimals; for
            // example, 32768 counts/s² gives 180 deg/s² or 0.5 rev/s².
            switch (targetUnit)
            {
                case (int)AccelerationUnits.CountsPerSecondSquared:
                    returnVal = value;
                    break;
                case (int)AccelerationUnits.DegreesPerSecondSquared:
                    returnVal = value * 360.0 / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
                case (int)AccelerationUnits.RadiansPerSecondSquared:
                    returnVal = value * 2.0 * Math.PI / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
                case (int)AccelerationUnits.RevsPerSecondSquared:
                    returnVal = value / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
                case (int)AccelerationUnits.InchesPerSecondSquared:
                    returnVal = value / COUNTS_PER_REV_STD;
                    returnVal = Math.Round(returnVal, 4);
                    break;
            }

            // Acceleration is also divided by the gear-ratio quotient, which is read again at each
            // call.
            returnVal /= (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
            return returnVal;
        }

        /// <summary>
        /// The drive value is in millivolts: Millivolts passes it through, and Volts divides by
        /// 1000 and rounds to 2 decimals, so 1500 gives 1.5. No gear ratio is used, and an
        /// unmatched unit returns 0.
        /// </summary>
        private static double ConvertVoltageDriveToTargetUnits(int v, int targetUnit)
        {
            double returnVal = 0;

            if (targetUnit == -1)
            {
                targetUnit = ApplicationSettings.voltageUnits;
            }

            switch (targetUnit)
            {
                case (int)VoltageUnits.Volts:
                    returnVal = (double)v / 1000;
                    returnVal = Math.Round(returnVal, 2);
                    break;
                case (int)VoltageUnits.Millivolts:
                    returnVal = (double)v;
                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// The drive value is in milliamperes; Amperes divides by 1000 and rounds to 2 decimals, so
        /// 2345 gives 2.35 only when the midpoint rules allow it, while 1500 gives 1.5. An
        /// unmatched unit returns 0.
        /// </summary>
        private static double ConvertCurrentDriveToTargetUnits(int v, int targetUnit)
        {
            double returnVal = 0;

            if (targetUnit == -1)
            {
                targetUnit = ApplicationSettings.currentUnits;
            }

            switch (targetUnit)
            {
                case (int)CurrentUnits.Amperes:
                    returnVal = (double)v / 1000;
                    returnVal = Math.Round(returnVal, 2);
                    break;
                case (int)CurrentUnits.Milliamperes:
                    returnVal = (double)v;
                    break;
            }

            return returnVal;
        }


        /// <summary>
        /// Converts Temperature taken from drive in C to desired output unit defaults to C.
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private static double ConvertTemperatureDriveToTargetUnits(int v, int targetUnit)
        {
            // Results are not rounded; for example, 100 gives 212 in Fahrenheit and 25 gives
            // 298.15 in Kelvin. An unmatched unit returns 0, unlike the reverse conversion, which
            // falls back to Celsius.
            double returnVal = 0;

            if (targetUnit == -1)
            {
                targetUnit = ApplicationSettings.temperatureUnits;
            }

            switch (targetUnit)
            {
                case (int)TemperatureUnits.Celsius:
                    returnVal = (double)v; //Unit from Drive are in celsius
                    break;
                case (int)TemperatureUnits.Fahrenheit:
                    returnVal = (double)v * 9.0 / 5.0 + 32; // C to F conversion
                    break;
                case (int)TemperatureUnits.Kelvin:
                    returnVal = (double)v + 273.15; // C to K conversion
                    break;
            }

            return returnVal;
        }

        /// <summary>
        /// Converts a Position to drive units.
        /// </summary>
        /// <param name="v">Value to convert.</param>
        /// <param name="sourceUnit">Type of Unit.</param>
        /// <returns>Integer representing Drive Value.</returns>
        private static int ConvertPositionSourceToDriveUnits(double v, int sourceUnit)
        {
            // Reverses the reading formula: 90 degrees gives 90 * 65536 / 360 = 16384 counts, and
            // 0.25 rev gives 16384 counts as well. An unmatched source unit yields 0.
            double retV = 0;

            if (sourceUnit == -1)
            {
                sourceUnit = ApplicationSettings.positionUnits;
            }

            switch (sourceUnit)
            {
                case (int)PositionUnits.Counts:
                    retV = v;
                    break;
                case (int)PositionUnits.Revolutions:
                    retV = v * COUNTS_PER_REV_STD;
                    break;
                case (int)PositionUnits.Degrees:
                    retV = (v * COUNTS_PER_REV_STD) / 360.0;
                    break;
                case (int)PositionUnits.Radians:
                    retV = (v * COUNTS_PER_REV_STD) / (2.0 * Math.PI);
                    break;
                case (int)PositionUnits.Inches:
                    retV = v * COUNTS_PER_REV_STD;
                    break;
            }

            // Multiplies by the same quotient that ConvertPositionDriveToTargetUnits divides by,
            // so a value read and written back under unchanged settings returns close to the
            // original count.
            retV *= (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
            // Convert.ToInt32 rounds to the nearest integer with ties to even and throws
            // OverflowException when the scaled value exceeds the int range, for example for very
            // large revolution counts.
            return Convert.ToInt32(retV);
        }

        /// <summary>
        /// Converts a velocity to drive units.
        /// </summary>
        /// <param name="vel">Value to convert.</param>
        /// <param name="sourceUnit">Type of Unit.</param>
        /// <returns>Integer representing Drive Value.</returns>
        public static int ConvertVelocitySourceToDriveUnits(double vel, int sourceUnit)
        {
            // Example: 60 rpm gives 60 * 65536 / 60 = 65536 counts/s, and 90 deg/s gives 16384
            // counts/s, before the gear-ratio multiplication. InchesPerSecond uses the same factor
            // as RevolutionsPerSecond.
            double retV = 0;

            if (sourceUnit == -1)
            {
                sourceUnit = ApplicationSettings.velocityUnits;
            }

            switch (sourceUnit)
            {
                case (int)VelocityUnits.CountsPerSecond:
                    retV = vel;
                    break;
                case (int)VelocityUnits.RevolutionsMinute:
                    retV = vel * COUNTS_PER_REV_STD / 60.0;
                    break;
                case (int)VelocityUnits.RevolutionsPerSecond:
                    retV = vel * COUNTS_PER_REV_STD;
                    break;
                case (int)VelocityUnits.DegreesPerSecond:
                    retV = vel * COUNTS_PER_REV_STD / 360.0;
                    break;
                case (int)VelocityUnits.RadiansPerSecond:
                    retV = vel * COUNTS_PER_REV_STD / (2.0 * Math.PI);
                    break;
                case (int)VelocityUnits.InchesPerSecond:
                    retV = COUNTS_PER_REV_STD * vel;
                    break;
            }

            // Velocity uses the same gear-ratio multiplication and rounding to int as position, so
            // overflow behaves the same way.
            retV *= (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
            return Convert.ToInt32(retV);
        }

        /// <summary>
        /// Converts Acceleration to drive units.
        /// </summary>
        /// <param name="acc">Value to convert.</param>
        /// <param name="sourceUnit">Type of Unit.</param>
        /// <returns>Integer representing Drive Value.</returns>
        public static int ConvertAccelerationSourceToDriveUnits(double acc, int sourceUnit)
        {
            // Example: 360 deg/s² gives 65536 counts/s², and 2π rad/s² gives 65536 as well.
            // InchesPerSecondSquared is scaled like RevsPerSecondSquared, then multiplied by the
            // gear-ratio quotient.
            double retV = 0;

            if (sourceUnit == -1)
            {
                sourceUnit = ApplicationSettings.accelerationUnits;
            }

            switch (sourceUnit)
            {
                case (int)AccelerationUnits.CountsPerSecondSquared:
                    retV = acc;
                    break;
                case (int)AccelerationUnits.DegreesPerSecondSquared:
                    retV = acc * COUNTS_PER_REV_STD / 360.0;
                    break;
                case (int)AccelerationUnits.RadiansPerSecondSquared:
                    retV = acc * COUNTS_PER_REV_STD / (2.0 * Math.PI);
                    break;
                case (int)AccelerationUnits.RevsPerSecondSquared:
                    retV = acc * COUNTS_PER_REV_STD;
                    break;
                case (int)AccelerationUnits.InchesPerSecondSquared:
                    retV = acc * COUNTS_PER_REV_STD;
                    break;
            }

            retV *= (ApplicationSettings.gearRatioRot / ApplicationSettings.gearRatioLin);
            return Convert.ToInt32(retV);
        }

        public static int ConvertCurrentSourceToDriveUnits(double curr, int sourceUnit)
        {
            // Unlike the motion converters, the (int) cast truncates toward zero instead of
            // rounding, so 1.2345 A gives 1234 mA and 1.9999 mA gives 1. No gear ratio is applied,
            // and an unmatched unit returns 0.
            int retV = 0;

            if (sourceUnit == -1)
            {
                sourceUnit = ApplicationSettings.currentUnits;
            }

            switch (sourceUnit)
            {
                case (int)CurrentUnits.Amperes:
                    retV = (int)(curr * 1000.0);
                    break;
                case (int)CurrentUnits.Milliamperes:
                    retV = (int)curr;
                    break;
            }

            return retV;
        }

        public static int ConvertVoltageSourceToDriveUnits(double volt, int sourceUnit)
        {
            // Voltage to millivolts truncates in the same way: 12.3456 V gives 12345. An unmatched
            // unit returns 0, and -1 reads the voltage unit from ApplicationSettings.
            int retV = 0;

            if (sourceUnit == -1)
            {
                sourceUnit = ApplicationSettings.voltageUnits;
            }

            switch (sourceUnit)
            {
                case (int)VoltageUnits.Volts:
                    retV = (int)(volt * 1000.0);
                    break;
                case (int)VoltageUnits.Millivolts:
                    retV = (int)volt;
                    break;
            }

            return retV;
        }

        public static int ConvertTemperatureSourceToDriveUnits(double temp, int sourceUnit)
        {
            // The drive side is whole degrees Celsius and every branch truncates toward zero: 212
            // F gives 100, and 300 K gives 26.85, which truncates to 26.
            int retV = 0;

            if (sourceUnit == -1)
            {
                sourceUnit = ApplicationSettings.temperatureUnits;
            }

            switch (sourceUnit)
            {
                case (int)TemperatureUnits.Fahrenheit:
                    retV = (int)((temp - 32) * (5.0 / 9.0));
                    break;
                case (int)TemperatureUnits.Kelvin:
                    retV = (int)(temp - 273.15);
                    break;
                // Any unit code not matched above, including a number outside TemperatureUnits, is
                // treated as Celsius here, while the other source converters return 0 for such
                // codes.
                case (int)TemperatureUnits.Celsius:
                default:
                    retV = (int)temp;
                    break;
            }

            return retV;
        }
    }
}
