/*
 * Static helpers read and write typed settings on a RegistryKey that the caller supplies. Every
 * value, including ints, bools and colors, is stored as a registry string and converted through
 * the Convert class on the way in and out. Readers return the given default when the value is
 * missing.
 */
using System;
using Microsoft.Win32;

namespace PdfFactory
{
    public class Registry
    {
        public static string ReadStringFromRegistry(RegistryKey rk, string item, string defaultValue)
        {
            return rk.GetValue(item, defaultValue).ToString();
        }

        public static void WriteStringToRegistry(RegistryKey rk, string item, string value)
        {
            rk.SetValue(item, value, RegistryValueKind.String);
        }

        public static int ReadIntFromRegistry(RegistryKey rk, string item, int defaultValue)
        {
            // The value comes back as an object, either the stored string or the boxed default
            // int, and both go through the same conversion.
            return Convert.ObjectToInt(rk.GetValue(item, defaultValue));
        }

        public static void WriteIntToRegistry(RegistryKey rk, string item, int value)
        {
            // Ints are written as strings rather than DWORDs, which is why reading converts from
            // an object.
            rk.SetValue(item, value.ToString(), RegistryValueKind.String);
        }

        public static bool ReadBoolFromRegistry(RegistryKey rk, string item, bool defaultValue)
        {
            // An empty default marks the value as absent, so a stored empty string also yields
            // defaultValue.
            string val = ReadStringFromRegistry(rk, item, "");

            if (!String.IsNullOrEmpty(val))
                return Convert.StringToBool(val);

            return defaultValue;
        }

        public static void WriteBoolToRegistry(RegistryKey rk, string item, bool value)
        {
            WriteStringToRegistry(rk, item, Convert.BoolToString(value));
        }

        public static System.Drawing.Color ReadColorFromRegistry(RegistryKey rk, string item, System.Drawing.Color defaultValue)
        {
            string val = ReadStringFromRegistry(rk, item, "");

            if (!String.IsNullOrEmpty(val))
                return Convert.StringToColor(val);

            return defaultValue;
        }

        public static void WriteColorToRegistry(RegistryKey rk, string item, System.Drawing.Color value)
        {
            WriteStringToRegistry(rk, item, Convert.ColorToString(value));
        }
    }
}
