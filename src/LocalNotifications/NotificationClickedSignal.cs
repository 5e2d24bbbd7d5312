/*
 * LocalNotificationsModule dispatches it with the ID and slot decoded from a tapped notification.
 */
using PrineRex.Strange;

namespace PrineRex.LocalNotifications {
    public class NotificationClickedSignal : TapSignal<NotificationClickedData> {
    }
}
