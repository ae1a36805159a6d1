using System;
using System.Globalization;

namespace UI.Core.Helpers.Types
{
    /// <summary>
    /// Converts configuration values, culture-invariant.
    /// </summary>
    public static class TypeConverter
    {
        /// <summary>
        /// The value converted to the type; no value gives the type's default.
        /// </summary>
        public static object Convert(Type type, object value)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }

            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
