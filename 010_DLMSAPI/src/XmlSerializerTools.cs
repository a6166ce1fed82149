/*
 * Converts a value of T to an XML string and back with XmlSerializer, creating a new serializer on
 * each call. Deserialize throws on text that is not valid XML for T, and License.Decoding catches
 * this.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace DLMSAPI
{
    public class XmlSerializerTools<T>
    {
        public static string Serialize(T o)
        {
            StringBuilder sb = new StringBuilder();
            // StringWriter reports UTF-16, so the XML declaration names utf-16 even though the
            // text is later encrypted as UTF-8.
            TextWriter writer = new StringWriter(sb);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(writer, o);
            return sb.ToString();
        }

        public static T Deserialize(string s)
        {
            TextReader reader = new StringReader(s);
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            T obj = (T)serializer.Deserialize(reader);
            return obj;
        }
    }
}
