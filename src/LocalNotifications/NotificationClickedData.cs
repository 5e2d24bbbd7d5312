/*
 * Immutable pair of a notification ID and its time value, set once in the constructor and read
 * through public fields.
 */
namespace PrineRex.LocalNotifications {
    public class NotificationClickedData {
        public readonly int id;
        public readonly int time;

        public NotificationClickedData(int id, int time) {
            this.id = id;
            this.time = time;
        }
    }
}
