// Stand-in for UTNotifications' UTNotifications.ReceivedNotification (the OS's notifications; not rebuilt).
namespace UTNotifications
{
    public class ReceivedNotification
    {
        public readonly int id;
        public readonly string title;
        public readonly string text;

        internal ReceivedNotification(int id, string title, string text)
        {
            this.id = id;
            this.title = title;
            this.text = text;
        }
    }
}
