/*
 * Abstract component base whose subclasses implement ExecuteBusinessLogic; the constructor gives
 * each instance an IVRLogger.
 */
namespace VXMLCoreLibrary.Compoments
{
    public abstract class BusinessComponent : ComponentBase
    {
        public BusinessComponent()
        {
            ivrLogger = new Utils.IVRLogger("BusinessComponent");

        }
        public abstract void ExecuteBusinessLogic();
    }
}
