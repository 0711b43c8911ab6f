/*
 * Returns the text of an enum value's [Description] attribute, or the member name when the value
 * has no such attribute.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace BRIRARIA.ReportGenerator.Data.Helper
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum enumValue)
        {
            // Precondition: the value must be a single named member, because GetField looks the
            // field up by ToString and finds none otherwise.
            var customAttributes = enumValue.GetType()
                .GetField(enumValue.ToString())
                .GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

            if (customAttributes.Length == 0)
            {
                return enumValue.ToString();
            }
            else
            {
                return customAttributes[0].Description;
            }
        }
    }
}
