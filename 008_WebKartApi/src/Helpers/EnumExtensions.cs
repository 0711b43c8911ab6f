using System;
using System.ComponentModel;

namespace WebKartApi.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Reads only the first attribute of type T on the enum member. It returns null when there
        /// is none.
        /// </summary>
        public static T GetAttribute<T>(this Enum value) where T : Attribute
        {
            var type = value.GetType();
            // An undefined numeric value yields no member, so memberInfo[0] throws for it.
            var memberInfo = type.GetMember(value.ToString());
            var attributes = memberInfo[0].GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? null : (T)attributes[0];
        }

        // This method creates a specific call to the above method, requesting the
        // Description MetaData attribute.
        public static string ToName(this Enum value)
        {
            var attribute = value.GetAttribute<DescriptionAttribute>();
            return attribute == null ? value.ToString() : attribute.Description;
        }
    }
}
