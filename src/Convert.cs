/*
 * Converts between strings, objects, colours and ASCII bytes with forgiving parsing, so callers
 * get a usable value instead of an exception. Malformed numbers yield 0, unrecognised boolean text
 * yields false and short colour text yields black. The object overloads call ToString and pass the
 * result to the string parsers, and StringToColor uses ObjectToInt for each channel.
 */
using System;
using System.Text;
using System.Drawing;

namespace PdfFactory
{
    public class Convert
    {
        /// <summary>
        /// Returns 0 both for unparsable text, including null, and for a literal "0", so callers
        /// cannot tell the two apart.
        /// </summary>
        public static int StringToInt(string s)
        {
            int value;
            if (!int.TryParse(s, out value))
            {
                return 0;
            }
            return value;
        }

        public static long StringToInt64(string s)
        {
            long value;
            if (!long.TryParse(s, out value))
            {
                return 0;
            }
            return value;
        }

        /// <summary>
        /// Calls ToString on obj, so obj must not be null; a boxed 42 becomes "42" and then 42.
        /// </summary>
        public static int ObjectToInt(object obj)
        {
            return StringToInt(obj.ToString());
        }

        public static long ObjectToInt64(object obj)
        {
            return StringToInt64(obj.ToString());
        }

        /// <summary>
        /// Accepts "true" or "false" in any letter case first, then any integer: "0" gives false
        /// and "-3" gives true, while text like "yes" falls through to false.
        /// </summary>
        public static bool StringToBool(string s)
        {
            bool value;
            if (bool.TryParse(s, out value))
            {
                return value;
            }

            // try to convert string to int, if got error, return false
            int x;
            if (int.TryParse(s, out x))
            {
                if (x == 0)
                {
                    return false;
                }
                return true;
            }

            return false;
        }

        public static string BoolToString(bool value)
        {
            return value.ToString().ToLower();
        }

        /// <summary>
        /// Alpha is dropped, so orange gives "255,165,0" and StringToColor rebuilds it fully
        /// opaque.
        /// </summary>
        public static string ColorToString(Color color)
        {
            return string.Format("{0},{1},{2}", color.R, color.G, color.B);
        }

        public static Color StringToColor(string s)
        {
            string[] array = s.Split(',');
            if (array == null)
            {
                return Color.FromArgb(0, 0, 0);
            }

            // Fewer than three parts falls back to black, and parts beyond the third are ignored.
            if (array.Length < 3)
            {
                return Color.FromArgb(0, 0, 0);
            }

            // A non-numeric channel such as "x" becomes 0, but a number outside 0 to 255 makes
            // Color.FromArgb throw ArgumentException.
            int r = ObjectToInt(array[0].Trim());
            int g = ObjectToInt(array[1].Trim());
            int b = ObjectToInt(array[2].Trim());

            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// ASCII turns bytes above 127 and non-ASCII characters into '?', so a round trip through
        /// these two methods keeps only 7-bit text intact.
        /// </summary>
        public static string ByteArrayToString(byte[] arr)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            return enc.GetString(arr);
        }

        public static byte[] StringToByteArray(string str)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            return enc.GetBytes(str);
        }
    }
}
