/*
 * Enumerates the two form kinds, PlayPrompt and Dialog.
 */
namespace VXMLCoreLibrary.Data.VXMLModels
{
    public enum FormType
    {
        PlayPrompt,
        Dialog
    }
}
