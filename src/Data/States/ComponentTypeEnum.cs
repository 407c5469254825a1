/*
 * Enumerates component kinds: prompt, dialogs with or without confirmation, decision, action,
 * hangup and agent routing.
 */
namespace VXMLCoreLibrary.Data.States
{
    public enum ComponentTypeEnum
    {
        PlayPrompt,
        Dialog,
        DialogWithConfirm,
        Decision,
        Action,
        Hangup,
        RouteToAgent
    }
}
