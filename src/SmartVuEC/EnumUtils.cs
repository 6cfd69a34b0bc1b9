using NsCommon;

namespace SmartVuEC
{
    public static class EnumUtils
    {
        /// <summary>
        /// The description of an enum value, or its name (Common.GetStringValue).
        /// </summary>
        public static string stringValueOf(System.Enum value)
        {
            return Common.GetStringValue(value);
        }
    }
}
