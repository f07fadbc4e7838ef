/*
 * Popup kind; its value indexes NotificationWindow's colour table.
 */
namespace LobbyCentral.Desktop_Alert.classes
{
    public enum NotificationWindowType
    {
        NORMAL,
        APPOINTMENT,
        VISITOR
    }
}
