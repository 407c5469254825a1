/*
 * Internal contract, since no access modifier is given, for forms that can log themselves.
 */
namespace VXMLCoreLibrary.Data.VXMLModels
{
    interface IForm
    {
        void Log();
    }
}
