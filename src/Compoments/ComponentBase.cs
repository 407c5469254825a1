/*
 * Base for components, exposing a public IVRLogger field for their logging.
 */
using System.Xml.Serialization;
using VXMLCoreLibrary.Data.VXMLModels;
using VXMLCoreLibrary.Utils;

namespace VXMLCoreLibrary.Compoments
{
    public class ComponentBase
    {
        public VXMLCoreLibrary.Utils.IVRLogger ivrLogger;
    }


}
