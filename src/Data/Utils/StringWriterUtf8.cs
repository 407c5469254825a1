/*
 * StringWriter reporting UTF-8, so XML written through it declares utf-8 encoding.
 */
using System.Text;
using System.IO;

namespace VXMLCoreLibrary.Data.Utils
{
    public class StringWriterUtf8 : StringWriter
    {
        public override Encoding Encoding
        {
            get { return Encoding.UTF8; }
        }
    }
}
