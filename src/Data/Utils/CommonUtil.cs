/*
 * Serializes an object to an XML string through a memory stream, registering an empty namespace
 * mapping so that no xsi or xsd declarations appear.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace VXMLCoreLibrary.Data.Utils
{
    public class CommonUtil
    {

        public static String ObjToXML<T>(T obj)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            //Add an empty namespace and empty value
            ns.Add("", "");
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            MemoryStream ms = new MemoryStream();
            serializer.Serialize(ms, obj, ns);
            ms.Flush();
            // GetBuffer returns the stream's whole internal array, which can be longer than the
            // written data, so decoding stops at Length.
            return new String(System.Text.Encoding.UTF8.GetChars(ms.GetBuffer(), 0, (int)ms.Length));
        }
    }
}
