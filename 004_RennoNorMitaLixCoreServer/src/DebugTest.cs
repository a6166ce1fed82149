/*
 * Holds an empty Test entry point and a private helper that loads an XML file from a path into an
 * XmlDocument.
 */
using System;
using RennoNor.MitaLix.CoreServerData;
using System.Xml;
using System.IO;
namespace RennoNor.MitaLix.CoreServer
{
    public class DebugTest
    {
        public static void Test()
        {

        }


        /// <summary>
        /// Loading through XmlReader applies IgnoreComments, so comment nodes never enter the
        /// document.
        /// </summary>
        private static XmlDocument LoadXml(String path)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;//Ignore xml comments 
            XmlReader reader = XmlReader.Create(path, settings);
            xmlDoc.Load(reader);
            reader.Close();
            return xmlDoc;
        }
    }
}
