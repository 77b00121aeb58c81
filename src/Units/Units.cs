/*
 * Defines the units each drive quantity can be shown in, one enum per quantity, and tags every
 * member with an EnumUnitDescription holding its short symbol. Members of the position, velocity
 * and acceleration enums also carry an EnumUnitSystem tag that groups them as General, Rotary or
 * Linear. UnitType names the quantity itself, and IUnitListener is told of a change through a
 * UnitType and an int.
 */
using System.ComponentModel;


namespace MotionControlInterface.Units {
    /// <summary>
    /// Members after Counts take consecutive implicit values, so Millilitres is 8, and inserting or
    /// reordering a member renumbers every later one; Millilitres is tagged General rather than
    /// Linear.
    /// </summary>
    public enum PositionUnits {
        [EnumUnitSystem(UnitSystem.General)]
        [EnumUnitDescription("counts")]
        Counts = 0,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("rev")]
        Revolutions,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("deg")]
        Degrees,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("rad")]
        Radians,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("µm")]
        Micrometer,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("mm")]
        Millimeter,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("m")]
        Meter,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("in")]
        Inch,	
        [EnumUnitSystem(UnitSystem.General)]
        [EnumUnitDescription("ml")]
        Millilitres
    }

    /// <summary>
    /// This enum has one more rotary member and three more per-minute linear members than
    /// PositionUnits, so the values do not line up: Meter is 6 in PositionUnits but MeterPerSecond
    /// is 9 here, so members cannot be matched across these enums by number.
    /// </summary>
    public enum VelocityUnits {
        [EnumUnitSystem(UnitSystem.General)]
        [EnumUnitDescription("counts/s")]
        CountsPerSecond = 0,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("rev/min")]
        RevolutionsPerMinute,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("rev/s")]
        RevolutionsPerSecond,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("deg/s")]
        DegreesPerSecond,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("rad/s")]
        RadiansPerSecond,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("µm/s")]
        MicrometerPerSecond,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("µm/min")]
        MicrometerPerMinute,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("mm/s")]
        MillimeterPerSecond,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("mm/min")]
        MillimeterPerMinute,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("m/s")]
        MeterPerSecond,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("m/min")]
        MeterPerMinute,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("in/s")]
        InchPerSecond,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("in/min")]
        InchPerMinute,
        [EnumUnitSystem(UnitSystem.General)]
        [EnumUnitDescription("ml/s")]
        MillilitresPerSecond
    }

    /// <summary>
    /// Matches PositionUnits member for member, with the same order and the same values from 0 to
    /// 8.
    /// </summary>
    public enum AccelerationUnits {
        [EnumUnitSystem(UnitSystem.General)]
        [EnumUnitDescription("counts/s²")]
        CountsPerSecondSquared = 0,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("rev/s²")]
        RevolutionsPerSecondSquared,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("deg/s²")]
        DegreesPerSecondSquared,
        [EnumUnitSystem(UnitSystem.Rotary)]
        [EnumUnitDescription("rad/s²")]
        RadiansPerSecondSquared,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("µm/s²")]
        MicrometerPerSecondSquared,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("mm/s²")]
        MillimeterPerSecondSquared,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("m/s²")]
        MeterPerSecondSquared,
        [EnumUnitSystem(UnitSystem.Linear)]
        [EnumUnitDescription("in/s²")]
        InchPerSecondSquared,
        [EnumUnitSystem(UnitSystem.General)]
        [EnumUnitDescription("ml/s²")]
        MillilitresPerSecondSquared
    }

    /// <summary>
    /// Unlike the three motion enums, this enum and the ones below carry only a description and no
    /// EnumUnitSystem tag.
    /// </summary>
    public enum VoltageUnits {
        [EnumUnitDescription("V")]
        Volts = 0,
        [EnumUnitDescription("mV")]
        Millivolts
    }

    public enum CurrentUnits {
        [EnumUnitDescription("A")]
        Amperes = 0,
        [EnumUnitDescription("mA")]
        MilliAmperes
    }

    public enum TemperatureUnits {
        [EnumUnitDescription("°C")]
        Celsius = 0,
        [EnumUnitDescription("°F")]
        Fahrenheit,
        [EnumUnitDescription("K")]
        Kelvin
    }

    public enum ForceUnits {
        [EnumUnitDescription("mN")]
        MilliNewton = 0,
        [EnumUnitDescription("N")]
        Newton
    }

    public enum TorqueUnits {
        [EnumUnitDescription("mNm")]
        MilliNewtonMeter = 0,
        [EnumUnitDescription("Nm")]
        NewtonMeter
    }

    public enum OtherUnits {
        [EnumUnitDescription("None")]
        None = 0
    }

    // internal use in GUI
    public enum UnitType {
        /// <summary>
        /// None is 0, so a default UnitType is None; the rest follow in order, from Position as 1
        /// to Torque as 8.
        /// </summary>
        None = 0,
        Position,
        Velocity,
        Acceleration,
        Voltage,
        Current,
        Temperature,
        Force,
        Torque
    };
    
    /// <summary>
    /// General is declared first but set to 999, which keeps Rotary at 0 and Linear at 1, so a
    /// default UnitSystem value is Rotary, not General.
    /// </summary>
    [TypeConverter(typeof(Drive.Utilities.GUI.EnumTypeConverter))]
    public enum UnitSystem {

        [Drive.Utilities.GUI.EnumUtils.EnumDescription("General")]
        General = 999,
        [Drive.Utilities.GUI.EnumUtils.EnumDescription("Rotary")]
        Rotary = 0,
        [Drive.Utilities.GUI.EnumUtils.EnumDescription("Linear")]
        Linear = 1

    };

    public interface IUnitListener
    {
        /// <summary>
        /// Receives the quantity as a UnitType and the new setting as a plain int rather than as
        /// one of the typed unit enums above.
        /// </summary>
        void NotifyUnitChanged(UnitType type, int value);
    }

}
