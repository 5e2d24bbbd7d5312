/*
 * No-op ILocalNotificationsService: every method returns at once, nothing is scheduled or cleared,
 * and NotificationClicked is only stored, never invoked here.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine.Events;

namespace PrineRex.LocalNotifications {
    [UsedImplicitly]
    public class NullLocalNotificationsService : ILocalNotificationsService {
        public void Initialize() {}
        public void ClearNotifications() {}
        public void ScheduleNotifications(List<LocalNotificationData> notifications) {}
        public UnityAction<int> NotificationClicked { get; set; }
    }
}
