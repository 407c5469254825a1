/*
 * Enumerates audio group kinds: initial, two error levels, confirm, disconfirm and complete.
 */
namespace VXMLCoreLibrary.Data.States
{
    public enum AudioGroupTypeEnum
    {
        Init,
        Error01,
        Error02,
        Confirm,
        Disconfirm,
        Complete
    }
}
