/*
 * Converts values to and from the strings kept in settings files, pairing each ToX reader with a
 * ToString writer so that a written value can be read back. Bytes become two uppercase hex digits,
 * numbers, booleans and dates become text, colours become names or hex or comma ARGB, and lists of
 * string rows use '$' and '|' separators. Any other object is serialized with BinaryFormatter and
 * stored as hex. ToObject reverses this through ValueBinder, which admits only plain value types.
 * The number and date readers return zero or DateTime.MinValue when the text does not parse.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace DORVIREN.Common
{
    public class DORVIRENConvert
    {
        public static string ToString(byte value)
        {
            // Convert.ToString in base 16 adds no leading zero, so 10 gives "a", which is
            // upper-cased and padded to "0A".
            string res = Convert.ToString(value, 16).ToUpper();
            while (res.Length < 2)
                res = "0" + res;
            return res;
        }

        /// <summary>
        /// Either case parses, so "0a" and "0A" both give 10.
        /// </summary>
        public static byte ToByte(string value)//value.Length == 2
        {
            return Convert.ToByte(value, 16);
        }


        /// <summary>
        /// Two digits per byte with no separator, so {0x0A, 0xFF} becomes "0AFF", the form
        /// ToByteArray reads back.
        /// </summary>
        public static string ToString(byte[] value)
        {
            StringBuilder res = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                res.Append(DORVIRENConvert.ToString(value[i]));
            }
            return res.ToString();
        }

        public static byte[] ToByteArray(string value)
        {
            // Each pair of characters gives one byte, so the length must be even: "0AFF" gives
            // res[0] from "0A" and res[1] from "FF".
            byte[] res = new byte[value.Length / 2];
            for (int i = 0; i < value.Length; i = i + 2)
            {
                res[i / 2] = DORVIRENConvert.ToByte(value.Substring(i, 2));
            }
            return res;
        }

        public static string ToString(byte[] buff, Encoding ecod)
        {
            return ecod.GetString(buff);
        }

        public static byte[] ToByteArray(string str, Encoding ecod)
        {
            return ecod.GetBytes(str);
        }

        public static short ToShort(string str)
        {
            short res = 0;
            // TryParse leaves 0 in res for null, empty, out-of-range or non-numeric text, so a
            // missing setting reads as 0.
            short.TryParse(str, out res);
            return res;
        }

        public static string ToString(short value)
        {
            return value.ToString();
        }

        public static int ToInt(string str)
        {
            int res = 0;
            int.TryParse(str, out res);
            return res;
        }

        public static string ToString(int value)
        {
            return value.ToString();
        }
        public static double ToDouble(string str)
        {
            double res = 0;
            // The parse and the matching ToString(double) both use the current culture, so a value
            // round-trips under the same culture. Text that does not parse gives 0.
            double.TryParse(str, out res);
            return res;
        }

        public static string ToString(double value)
        {
            return value.ToString();
        }

        public static bool ToBool(string str)
        {
            // Matches "true" without regard to case, so "True" and "TRUE" give true and any other
            // text gives false.
            if (str.ToLower().CompareTo("true") == 0)
                return true;
            return false;
        }

        public static string ToString(bool value)
        {
            if (value)
                return "True";
            else
                return "False";
        }

        public static DateTime ToDateTime(string str)
        {
            DateTime res = DateTime.MinValue;
            // On failure TryParse sets res to default(DateTime), which equals DateTime.MinValue.
            DateTime.TryParse(str, out res);
            return res;
        }

        public static string ToString(DateTime value)
        {
            // A fixed 24-hour pattern that ToDateTime parses back; fractions of a second are
            // dropped.
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static Color ToColor(string str)
        {
           // Color.FromName gives ARGB 0 for a name it does not know, which sends the text on to
           // the numeric forms; a known name such as "Red" returns at once.
           Color res = Color.FromName(str);
           if (res.ToArgb() == 0)
           {
               // Alpha starts at 255 and the channels at 0, so channels a short form leaves out
               // stay 0 and the colour stays opaque unless alpha is given.
               int A, R, G, B;
               A = 255;
               R = G = B = 0;
               try
               {
                   // In the decimal form, four parts are A,R,G,B, three are R,G,B, two are G,B and
                   // one is B, so "255,0,0" is opaque red.
                   if (str.IndexOf(",") >= 0)
                   {
                       //xx,xxx,xxx,xxx
                       string[] strs = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                       if (strs.Length >= 4)
                       {
                           A = Convert.ToInt32(strs[0]);
                           R = Convert.ToInt32(strs[1]);
                           G = Convert.ToInt32(strs[2]);
                           B = Convert.ToInt32(strs[3]);
                       }
                       else if (strs.Length >= 3)
                       {
                           R = Convert.ToInt32(strs[0]);
                           G = Convert.ToInt32(strs[1]);
                           B = Convert.ToInt32(strs[2]);
                       }
                       else if (strs.Length >= 2)
                       {
                           G = Convert.ToInt32(strs[0]);
                           B = Convert.ToInt32(strs[1]);
                       }
                       else if (strs.Length >= 1)
                           B = Convert.ToInt32(strs[0]);

                   }
                   else if (str.Length >= 8)
                   {
                       // Hex is read by length: eight or more digits are AARRGGBB, so "80FF0000"
                       // gives A=128, R=255, G=0, B=0. Six digits are RRGGBB, four are GGBB and
                       // two are BB.
                       A = Convert.ToInt32(str.Substring(0, 2), 16);
                       R = Convert.ToInt32(str.Substring(0 + 2, 2), 16);
                       G = Convert.ToInt32(str.Substring(2 + 2, 2), 16);
                       B = Convert.ToInt32(str.Substring(4 + 2, 2), 16);

                   }
                   else if (str.Length >= 6)
                   {
                       R = Convert.ToInt32(str.Substring(0, 2), 16);
                       G = Convert.ToInt32(str.Substring(0 + 2, 2), 16);
                       B = Convert.ToInt32(str.Substring(2 + 2, 2), 16);
                   }
                   else if (str.Length >= 4)
                   {
                       G = Convert.ToInt32(str.Substring(0, 2), 16);
                       B = Convert.ToInt32(str.Substring(0 + 2, 2), 16);
                   }
                   else if (str.Length >= 2)
                   {
                       B = Convert.ToInt32(str.Substring(0, 2), 16);
                   }
                   // FromArgb throws for a channel outside 0 to 255, as Convert does for
                   // non-numeric text, and the catch turns both cases into Color.FromArgb(0).
                   res = Color.FromArgb(A, R, G, B);
               }
               catch (Exception)
               {
                   res = Color.FromArgb(0);
               }
           }
           return res;
        }

        public static string ToString(Color value)
        {
            // A known colour gives its name. Any other colour gives Name's hex ARGB text, which
            // ToColor reads through its hex branch.
            return value.Name;
        }
        public static object ToObject(string value)
        {
            // The hex text becomes bytes, and the bytes are copied into a stream from which
            // BinaryFormatter rebuilds the object, with ValueBinder checking the types it names.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            byte[] mybyte = DORVIRENConvert.ToByteArray(value);
            // Empty text gives zero bytes, so a missing setting reads as null instead of reaching
            // Deserialize.
            if (mybyte.Length == 0)
                return null;
            stream.Write(mybyte, 0, mybyte.Length);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ff = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // A stream that names a type ValueBinder refuses makes Deserialize throw
            // SerializationException to the caller.
            ff.Binder = new ValueBinder();
            // Write left the position at the end of the data; without the rewind, Deserialize
            // would start reading past it.
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            object data = ff.Deserialize(stream);
            stream.Close();
            return data;

        }
        public static string ToString(object value)
        {
            // Serializes with no binder, so this can write a type that ToObject will not read
            // back.
            BinaryFormatter ff = new BinaryFormatter();
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            ff.Serialize(stream, value);
            byte[] mybyte = stream.ToArray();
            stream.Close();
            return DORVIRENConvert.ToString(mybyte);
            

        }

        public static T ToT<T>(string value)
        {
            // T must be the type that was written, or the cast throws.
            return (T)ToObject(value);
        }

        public static string ToString<T>(T value)
        {
            // The cast to object selects ToString(object); without it, the call would resolve to
            // this generic overload again.
            return DORVIRENConvert.ToString((object)value);

        }

        public static List< List<string>> ToStrList(string value)
        {
            List<List<string>> res = new List<List<string>>();
            // Rows split on '$' with empty pieces dropped, and cells split on '|' with empty cells
            // kept. So "$a|b$$c" gives [[a, b], [c]] and "$a||b" gives [[a, "", b]].
            string[] strs = value.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < strs.Length; i++)
            {
                string[] strs2 = strs[i].Split(new char[] { '|' });
                List<string> tmp = new List<string>();
                for (int j = 0; j < strs2.Length; j++)
                    tmp.Add(strs2[j]);
                res.Add(tmp);
            }

            return res;
        }

        public static string ToString(List<List<string>> value)
        {
            StringBuilder res = new StringBuilder();
            for (int i = 0; i < value.Count; i++)
            {
                // Each row is preceded by '$', giving "$a|b$c". An empty row writes a bare "$"
                // that ToStrList drops, and a cell that holds '$' or '|' is split on reading.
                res.Append('$');
                List<string> tmp = value[i];
                for (int j = 0; j < tmp.Count; j++)
                {
                    if (j > 0)
                        res.Append('|');
                    res.Append(tmp[j]);
                }
            }
            return res.ToString();
        }

        /// <summary>
        /// The types ToObject makes: primitives, strings, decimals, dates and colours, and arrays and
        /// lists of them. A settings file can be edited, so any other type in a value is refused.
        /// </summary>
        private class ValueBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The formatter passes the assembly and type names separately, so they are joined
                // into an assembly-qualified name. A type that does not load gives null and is
                // refused.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsValue(type))
                    throw new SerializationException("A value of type " + typeName + " is not read.");
                return type;
            }

            private static bool IsValue(Type type)
            {
                // Arrays and List<T> are judged by their element type, recursively, so List<int[]>
                // passes through int[] to int. Other generic collections, such as Dictionary, are
                // refused.
                if (type.IsArray)
                    return IsValue(type.GetElementType());
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                    return IsValue(type.GetGenericArguments()[0]);
                return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Color);
            }
        }
    }
   
}
