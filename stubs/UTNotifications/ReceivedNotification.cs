// Stand-in for UTNotifications' UTNotifications.ReceivedNotification (the OS's notifications; not rebuilt).
namespace UTNotifications
{
    public class ReceivedNotification
    {
        public readonly int id;
        public readonly string title;

        internal ReceivedNotification(int id, string title)
        {
            this.id = id;
            this.title = title;
        }
    }
}
