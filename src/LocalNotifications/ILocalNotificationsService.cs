using System.Collections.Generic;
using UnityEngine.Events;

namespace PrineRex.LocalNotifications {
    /// <summary>
    /// The OS's local notifications. NotificationClicked passes the general ID of a tapped one.
    /// </summary>
    public interface ILocalNotificationsService {
        void Initialize();
        void ClearNotifications();
        void ScheduleNotifications(List<LocalNotificationData> notifications);
        UnityAction<int> NotificationClicked { get; set; }
    }
}
