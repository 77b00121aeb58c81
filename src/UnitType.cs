/*
 * Declares the kinds of physical quantity a value can have and, for each kind except None, an enum
 * of the units that quantity may be expressed in. Each unit enum names a converter type through
 * TypeConverterAttribute, which the component model looks up when a value of that enum must be
 * converted, for example to or from text. Each unit member also carries a short unit symbol
 * through EnumDescription.
 */
using System.ComponentModel;

using MotionControlInterface.Drive.Utilities.GUI.EnumUtils;

namespace MotionControlInterface
{
    public enum UnitType
    {
        /// <summary>
        /// None is the first member, so it is the value 0 and the default of an unset UnitType.
        /// </summary>
        None,
        Position,
        Velocity,
        Acceleration,
        Voltage,
        Current,
        Temperature
    }

    [TypeConverter(typeof(MotionControlInterface.Drive.Utilities.GUI.EnumTypeConverter))]
    public enum PositionUnits
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so Counts is 0 and Millilitres
        /// is 4; reordering members changes the number behind each name.
        /// </summary>
        [EnumDescription("counts")]
        Counts,
        
        [EnumDescription("rev")]
        Revolutions,

        [EnumDescription("deg")]
        Degrees,

        [EnumDescription("rad")]
        Radians,

        [EnumDescription("ml")]
        Millilitres
    }

    [TypeConverter(typeof(MotionControlInterface.Drive.Utilities.GUI.EnumTypeConverter))]
    public enum VelocityUnits
    {
        [EnumDescription("counts/s")]
        CountsPerSecond,

        [EnumDescription("rev/min")]
        RevolutionsPerMinute,

        [EnumDescription("rev/s")]
        RevolutionsPerSecond,

        [EnumDescription("deg/s")]
        DegreesPerSecond,

        [EnumDescription("rad/s")]
        RadiansPerSecond,

        [EnumDescription("ml/s")]
        MillilitresPerSecond
    }

    [TypeConverter(typeof(MotionControlInterface.Drive.Utilities.GUI.EnumTypeConverter))]
    public enum AccelerationUnits
    {
        [EnumDescription("counts/s²")]
        CountsPerSecondSquared,

        [EnumDescription("rev/s²")]
        RevolutionsPerSecondSquared,

        [EnumDescription("deg/s²")]
        DegreesPerSecondSquared,

        [EnumDescription("rad/s²")]
        RadiansPerSecondSquared,

        [EnumDescription("ml/s²")]
        MillilitresPerSecondSquared
    }

    [TypeConverter(typeof(MotionControlInterface.Drive.Utilities.GUI.EnumTypeConverter))]
    public enum VoltageUnits
    {
        [EnumDescription("V")]
        Volts,
        
        [EnumDescription("mV")]
        Millivolts
    }

    [TypeConverter(typeof(MotionControlInterface.Drive.Utilities.GUI.EnumTypeConverter))]
    public enum CurrentUnits
    {
        [EnumDescription("A")]
        Amperes,

        [EnumDescription("mA")]
        MilliAmperes
    }

    [TypeConverter(typeof(MotionControlInterface.Drive.Utilities.GUI.EnumTypeConverter))]
    public enum TemperatureUnits
    {
        /// <summary>
        /// Celsius is the first member, so it is 0 and the default of an unset TemperatureUnits.
        /// </summary>
        [EnumDescription("°C")]
        Celsius,

        [EnumDescription("°F")]
        Fahrenheit,

        [EnumDescription("K")]
        Kelvin
    }
}
