/*
 * Turns settings objects to and from XML strings through a lock-guarded cache of XmlSerializer
 * instances, and formats byte counts for display. LoadSettings and SaveSettings both get their
 * serializer from the cache keyed by the type's full name, so loading and saving one type share a
 * single serializer instance. FormatFileSize stands apart and picks a unit by range.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace NormeTor.Caltaro.API
{
    public class AddonHelper
    {
        #region Xml serialize

        /// <summary>
        /// Maps a key string to a serializer; access is guarded by locking on this table, and
        /// entries are never removed.
        /// </summary>
        private static Hashtable SerializersHash = new Hashtable();

        /// <summary>
        /// Returns the deserialized object, or null when anything throws, such as malformed XML or
        /// a null string, so callers cannot tell the cause.
        /// </summary>
        public static object LoadSettings(Type settingsType, string settingsAsXml)
        {
            TextReader reader = null;

            try
            {
                XmlSerializer xmlSerializer = GetCachedXMLSerializer(settingsType);
                reader = new StringReader(settingsAsXml);
                return xmlSerializer.Deserialize(reader);
            }
            catch
            {
                return null;
            }
            finally
            {
                // The reader stays null if the serializer lookup threw, so it is closed only when
                // it was created.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        public static string SaveSettings(object settings)
        {
            XmlSerializer xmlSerializer = GetCachedXMLSerializer(settings.GetType());
            StringBuilder sb = new StringBuilder();
            using (TextWriter writer = new StringWriter(sb))
            {
                xmlSerializer.Serialize(writer, settings);
                return sb.ToString();
            }
        }



        /// <summary>
        /// The key is the full type name followed by each extra type's short Name; with an empty
        /// array it equals the plain full name, so it shares the entry used by the single-type
        /// overload.
        /// </summary>
        public static XmlSerializer GetCachedXMLSerializer(Type type, Type[] extraTypes)
        {
            XmlSerializer xmlSerializer = null;
            lock (SerializersHash)
            {
                string index = "";
                foreach (Type extraType in extraTypes)
                {
                    index += extraType.Name;
                }
                xmlSerializer = SerializersHash[type.FullName + index] as XmlSerializer;
                if (xmlSerializer == null)
                {
                    xmlSerializer = new XmlSerializer(type, extraTypes);
                    SerializersHash[type.FullName + index] = xmlSerializer;
                }
            }
            return xmlSerializer;
        }

        public static XmlSerializer GetCachedXMLSerializer(Type type)
        {
            XmlSerializer xmlSerializer = null;
            lock (SerializersHash)
            {
                xmlSerializer = SerializersHash[type.FullName] as XmlSerializer;
                if (xmlSerializer == null)
                {
                    xmlSerializer = new XmlSerializer(type);
                    SerializersHash[type.FullName] = xmlSerializer;
                }
            }
            return xmlSerializer;
        }

        #endregion


        /// <summary>
        /// Example: 1536 falls in the 1024 to 1048574 range and gives 1536 / 1024 = 1.50 KB; N2
        /// formats two decimals with culture-specific separators.
        /// </summary>
        public static string FormatFileSize(long fileSize)
        {
            if (fileSize >= 0 && fileSize <= 0x3ffL) //Bytes
            {
                return string.Format("{0} {1}", fileSize, "Bytes");
            }
            else if (fileSize >= 0x400L && fileSize <= 0xffffeL) //KB
            {
                return string.Format("{0:N2} {1}", (double)fileSize / 0x400L, "KB");
            }
            else if (fileSize >= 0xfffffL && fileSize < 0x40000000L) //MB
            {
                return string.Format("{0:N2} {1}", (double)fileSize / (0x400L * 0x400L), "MB");
            }
            else //GB
            {
                return string.Format("{0:N2} {1}", (double)fileSize / (0x400L * 0x400L * 0x400L), "GB");
            }
        }
    }
}
