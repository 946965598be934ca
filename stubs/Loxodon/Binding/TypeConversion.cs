// Stand-in for the Loxodon Framework (Loxodon.Framework.Binding): converts a bound value to the type of the member it is written to.
using System;
using System.Globalization;

namespace Loxodon.Framework.Binding
{
    internal static class TypeConversion
    {
        public static object To(object value, Type type)
        {
            if (type == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type == typeof(string))
            {
                return value.ToString();
            }
            Type underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum)
            {
                return value is string name ? Enum.Parse(underlying, name) : Enum.ToObject(underlying, value);
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying))
            {
                return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
            }
            return value;
        }
    }
}
