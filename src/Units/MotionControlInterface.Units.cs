/*
 * Lets enum unit members carry a display text and a unit-system tag, and wraps a unit as a name,
 * display name and UnitType. The typed constructors read a member's description by reflection and
 * use it for both the name and the display name. The static helpers list every member of an enum
 * type as a pair of the value and its description. The LinearRotary helpers keep only members
 * whose system tag, compared by its string name, matches the requested system or is "General".
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace MotionControlInterface.Units
{
    #region EnumUnitDescription

    /// <summary>
    /// Text that GetUnitDescription returns for a tagged enum member; a member without it is
    /// described by its own member name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public class EnumUnitDescriptionAttribute : Attribute
    {
        private string _unitDescription;

        public EnumUnitDescriptionAttribute(string unitDesc)
        {
            _unitDescription = unitDesc;
        }

        public string UnitDescription
        {
            get { return _unitDescription; }
        }
    }


    /// <summary>
    /// Tag read by GetUnitSystem, which turns the UnitSystem value into its name so the filter
    /// helpers can match it against "Linear", "Rotary" or "General".
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public class EnumUnitSystemAttribute : Attribute
    {
        private UnitSystem _unitSystem;

        public EnumUnitSystemAttribute(UnitSystem unitSystem)
        {
            this._unitSystem = unitSystem;
        }

        public UnitSystem UnitSystem
        {
            get { return _unitSystem; }
        }
    }
    #endregion


    public class Unit
    {
        private string _name;
        private string _displayName;
        private UnitType _unitType;

        public System.Enum UnitValue;

        public Unit(string name, string displayName, UnitType unit)
        {
            _name = name;
            _displayName = displayName;
            _unitType = unit;
        }

        /// <summary>
        /// The one name serves as both the internal name and the display name.
        /// </summary>
        public Unit(string name, UnitType unit)
            : this(name, name, unit) { }

        /// <summary>
        /// Picks a default member of the matching unit enum and takes its description; for example
        /// Velocity gives VelocityUnits.CountsPerSecond. A UnitType with no case here, such as the
        /// None used by the parameterless constructor, leaves tempEnum null.
        /// </summary>
        public Unit(UnitType unit)
        {
            _unitType = unit;
            Enum tempEnum = null;
            string tempDesc = string.Empty;
            switch (unit)
            {
                case UnitType.Acceleration:
                    tempEnum = AccelerationUnits.CountsPerSecondSquared;
                    break;
                case UnitType.Current:
                    tempEnum = CurrentUnits.Amperes;
                    break;
                case UnitType.Position:
                    tempEnum = PositionUnits.Counts;                    
                    break;
                case UnitType.Temperature:
                    tempEnum = TemperatureUnits.Celsius;
                    break;
                case UnitType.Velocity:
                    tempEnum = VelocityUnits.CountsPerSecond;
                    break;
                case UnitType.Voltage:
                    tempEnum = VoltageUnits.Volts;
                    break;
                case UnitType.Force:
                    tempEnum = ForceUnits.Newton;
                    break;
                case UnitType.Torque:
                    tempEnum = TorqueUnits.NewtonMeter;
                    break;
                default:
                    break;
            }
            // Without a chosen member, the name and display name stay null rather than getting a
            // description.
            if (tempEnum != null)
                _name = _displayName = GetUnitDescription(tempEnum);
        }

        /// <summary>
        /// Each typed constructor fixes the UnitType to match its enum and copies the member's
        /// description into both the name and the display name.
        /// </summary>
        public Unit(PositionUnits posUnit)
        {
            _unitType = UnitType.Position;
            _name = _displayName = GetUnitDescription(posUnit);
        }

        public Unit(VelocityUnits velUnit)
        {
            _unitType = UnitType.Velocity;
            _name = _displayName = GetUnitDescription(velUnit);
        }

        public Unit(AccelerationUnits accUnit)
        {
            _unitType = UnitType.Acceleration;
            _name = _displayName = GetUnitDescription(accUnit);
        }

        public Unit(VoltageUnits vUnit)
        {
            _unitType = UnitType.Voltage;
            _name = _displayName = GetUnitDescription(vUnit);
        }

        public Unit(CurrentUnits currUnit)
        {
            _unitType = UnitType.Current;
            _name = _displayName = GetUnitDescription(currUnit);
        }

        public Unit(TemperatureUnits tempUnit)
        {
            _unitType = UnitType.Temperature;
            _name = _displayName = GetUnitDescription(tempUnit);
        }

        public Unit(ForceUnits forceUnit)
        {
            _unitType = UnitType.Force;
            _name = _displayName = GetUnitDescription(forceUnit);
        }

        public Unit(TorqueUnits torqueUnit)
        {
            _unitType = UnitType.Torque;
            _name = _displayName = GetUnitDescription(torqueUnit);
        }

        /// <summary>
        /// Runs the UnitType constructor with None, which has no case there, so the name and
        /// display name stay null.
        /// </summary>
        public Unit()
            : this(UnitType.None)
        { }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        /// <summary>
        /// Setting this changes only the type; the name and display name keep whatever they held
        /// before.
        /// </summary>
        public UnitType UnitTyp
        {
            get { return _unitType; }
            set { _unitType = value; }
        }

        /// <summary>
        /// Finds the enum field whose name equals the value's ToString text and returns its
        /// description attribute if one is present, or else that text. The value must be a single
        /// defined member; otherwise ToString gives a number or a comma list, GetField finds
        /// nothing, and reading attributes from it fails.
        /// </summary>
        public static string GetUnitDescription(Enum unit)
        {

            if (unit == null)
            {
                throw new ArgumentNullException("value");
            }

            string description = unit.ToString();
            FieldInfo fieldInfo = unit.GetType().GetField(description);
            EnumUnitDescriptionAttribute[] attributes = (EnumUnitDescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumUnitDescriptionAttribute), false);

            // AllowMultiple is false, so there is at most one attribute and the first is the only
            // one.
            if (attributes != null && attributes.Length > 0)
                description = attributes[0].UnitDescription;
            return description;
        }

        /// <summary>
        /// Works the same way as GetUnitDescription. It returns the system name, such as "Rotary",
        /// or the member's own name when the member has no system tag.
        /// </summary>
        public static string GetUnitSystem(Enum unit)
        {
            if (unit == null)
            {
                throw new ArgumentNullException("value");
            }

            string typeName = unit.ToString();
            FieldInfo fieldInfo = unit.GetType().GetField(typeName);
            EnumUnitSystemAttribute[] attributes = (EnumUnitSystemAttribute[])fieldInfo.GetCustomAttributes(typeof(EnumUnitSystemAttribute), false);

            if (attributes != null && attributes.Length > 0)
                typeName = attributes[0].UnitSystem.ToString();
            return typeName;         
        }

        /// <summary>
        /// Builds a non-generic list of boxed KeyValuePair&lt;Enum, string&gt; entries, one for
        /// each value in Enum.GetValues order. A type that is not an enum makes Enum.GetValues
        /// throw.
        /// </summary>
        public static IList ToList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            ArrayList list = new ArrayList();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                list.Add(new KeyValuePair<Enum, string>(value, GetUnitDescription(value)));
            }

            return list;
        }

        /// <summary>
        /// Builds the same value and description pairs as ToList, returned as an object array.
        /// </summary>
        public static object[] ToArray(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            List<object> list = new List<object>();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                list.Add(new KeyValuePair<Enum, string>(value, GetUnitDescription(value)));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Keys each matching member to its description. A member tagged General appears for both
        /// Linear and Rotary. Any other sys value matches no branch and gives an empty dictionary.
        /// A member with no system tag is compared by its own name, so it usually drops out.
        /// </summary>
        public static Dictionary<Enum, string> ToLinearRotaryList(Type type, UnitSystem sys)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            Dictionary<Enum, string> list = new Dictionary<Enum, string>();
            Array enumValues = Enum.GetValues(type);


            foreach (Enum value in enumValues)
            {
                if (sys == UnitSystem.Linear)
                {
                    // GetUnitSystem can run twice for each value because the second test only runs
                    // when the first one fails.
                    if (Unit.GetUnitSystem(value) == "Linear" || Unit.GetUnitSystem(value) == "General")
                        list.Add(value, GetUnitDescription(value));
                }
                else if (sys == UnitSystem.Rotary)
                {
                    if (Unit.GetUnitSystem(value) == "Rotary" || Unit.GetUnitSystem(value) == "General")
                        list.Add(value, GetUnitDescription(value));
                }
            }
            return list;
        }

        /// <summary>
        /// Applies the same Linear, Rotary and General filter as ToLinearRotaryList, but returns
        /// KeyValuePair entries in an object array, keeping Enum.GetValues order.
        /// </summary>
        public static object[] ToLinearRotaryArray(Type type, UnitSystem sys)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            List<object> list = new List<object>();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                if (sys == UnitSystem.Linear)
                {
                    if (Unit.GetUnitSystem(value) == "Linear" || Unit.GetUnitSystem(value) == "General")
                        list.Add(new KeyValuePair<Enum, string>(value, GetUnitDescription(value)));
                }
                else if (sys == UnitSystem.Rotary)
                {
                    if (Unit.GetUnitSystem(value) == "Rotary" || Unit.GetUnitSystem(value) == "General")
                        list.Add(new KeyValuePair<Enum, string>(value, GetUnitDescription(value)));
                }
            }
            return list.ToArray();
        }
    }
}
