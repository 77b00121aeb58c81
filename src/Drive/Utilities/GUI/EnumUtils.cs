using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace MotionControlInterface.Drive.Utilities.GUI
{
    /// <summary>
    /// Display texts for enum members, given with [EnumUtils.EnumDescription("…")].
    /// </summary>
    public static class EnumUtils
    {
        [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
        public class EnumDescriptionAttribute : Attribute
        {
            public EnumDescriptionAttribute(string description)
            {
                Description = description;
            }

            public string Description { get; private set; }
        }

        /// <summary>
        /// The member's description, or its name where it has none.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            if (field == null)
                return value.ToString();
            object[] attributes = field.GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
            return attributes.Length > 0 ? ((EnumDescriptionAttribute)attributes[0]).Description : value.ToString();
        }
    }

    /// <summary>
    /// Shows an enum's members by their EnumDescription text, and reads them back from it.
    /// </summary>
    public class EnumTypeConverter : EnumConverter
    {
        public EnumTypeConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Enum)
                return EnumUtils.GetDescription((Enum)value);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                foreach (Enum member in Enum.GetValues(EnumType))
                {
                    if (EnumUtils.GetDescription(member) == (string)value)
                        return member;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Lists an enum as KeyValuePairs of member and description, for a DataSource with
    /// ValueMember "Key" and DisplayMember "Value".
    /// </summary>
    public static class EnumHelper
    {
        public static IList ToList(Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            ArrayList list = new ArrayList();
            foreach (Enum value in Enum.GetValues(type))
                list.Add(new KeyValuePair<Enum, string>(value, EnumUtils.GetDescription(value)));
            return list;
        }
    }
}
