// Part of the CoreServer stand-in (see Program.cs): turns CoreServerData entities into the site's
// proxy types and back, as WCF did between the real server and the site.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace CoreServer
{
    public static class Contract
    {
        /// <summary>
        /// The source written by its own data contract and read back as T, under the root that was written
        /// (so a derived entity reads as its base proxy; members T lacks are kept aside).
        /// </summary>
        public static T To<T>(object source)
        {
            if (source == null)
            {
                return default(T);
            }
            using (var stream = new MemoryStream())
            {
                new DataContractSerializer(source.GetType()).WriteObject(stream, source);
                stream.Position = 0;
                using (XmlReader reader = XmlReader.Create(stream))
                {
                    reader.MoveToContent();
                    return (T)new DataContractSerializer(typeof(T), reader.LocalName, reader.NamespaceURI).ReadObject(reader);
                }
            }
        }

        public static List<T> ToList<T>(IEnumerable source)
        {
            return source == null ? new List<T>() : source.Cast<object>().Select(To<T>).ToList();
        }
    }
}
