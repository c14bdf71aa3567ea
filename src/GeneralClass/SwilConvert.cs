/*
 * Turns database values into .NET types so that null and DBNull do not throw. ToString gives an
 * empty string for them. The number and date methods also treat empty text as empty, giving 0 or
 * DateTime.MinValue. All other values go to Convert, which can still throw on text it cannot
 * parse.
 */
using System;

namespace GeneralClass
{
    // Conversions in which null and DBNull give the type's empty value.
    public static class SwilConvert
    {
        private static bool IsEmpty(object Value)
        {
            return Value == null || Value == DBNull.Value;
        }

        public static string ToString(object Value)
        {
            return IsEmpty(Value) ? "" : Convert.ToString(Value);
        }

        public static bool ToBoolean(object Value)
        {
            // Empty text is not caught here. It goes on to Convert.ToBoolean, which accepts only
            // the text "True" or "False".
            return !IsEmpty(Value) && Convert.ToBoolean(Value);
        }

        public static short ToInt16(object Value)
        {
            // For example, "" gives 0 and "12" gives 12. "1.5" throws FormatException, and 40000
            // throws OverflowException because it is past the short range.
            return IsEmpty(Value) || ToString(Value) == "" ? (short)0 : Convert.ToInt16(Value);
        }

        public static int ToInt32(object Value)
        {
            return IsEmpty(Value) || ToString(Value) == "" ? 0 : Convert.ToInt32(Value);
        }

        public static long ToInt64(object Value)
        {
            return IsEmpty(Value) || ToString(Value) == "" ? 0 : Convert.ToInt64(Value);
        }

        public static decimal ToDecimal(object Value)
        {
            return IsEmpty(Value) || ToString(Value) == "" ? 0 : Convert.ToDecimal(Value);
        }

        public static DateTime ToDateTime(object Value)
        {
            // DateTime.MinValue marks "no date", so it compares earlier than any real date.
            return IsEmpty(Value) || ToString(Value) == "" ? DateTime.MinValue : Convert.ToDateTime(Value);
        }
    }
}
