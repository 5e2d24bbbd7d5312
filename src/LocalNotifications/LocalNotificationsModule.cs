using System.Collections.Generic;
using PrineRex.Strange;

namespace PrineRex.LocalNotifications {
    public class LocalNotificationsModule : ContextModule {
        public override void MapBindings() {
            injectionBinder.Bind<ILocalNotificationsService>().To<UTLocalNotificationsService>().ToSingleton();
            injectionBinder.Bind<NotificationClickedSignal>().ToSingleton();
        }

        /// <summary>
        /// The click handler is set before Initialize, so a click reported during it is not lost.
        /// Old notifications are cleared, then the configured ones scheduled again from now.
        /// </summary>
        public override void Initialize() {
            var service = GetInstance<ILocalNotificationsService>();
            service.NotificationClicked += OnNotificationClicked;
            service.Initialize();
            service.ClearNotifications();
            service.ScheduleNotifications(GetNotifications(GetInstance<LocalNotificationsConfig>()));
        }

        /// <summary>
        /// Each day of a notification is its time slot, e.g. ID 2 on its second day gets general ID 201.
        /// </summary>
        private static List<LocalNotificationData> GetNotifications(LocalNotificationsConfig config) {
            var notifications = new List<LocalNotificationData>();
            foreach (NotificationConfigData data in config.notifications) {
                for (var slot = 0; slot < data.days.Length; slot++) {
                    notifications.Add(new LocalNotificationData {
                        notificationTime = LocalNotificationsUtils.GetNotificationTime(config.dynamicSchedule, config.hourMin, config.hourMax, data.days[slot]),
                        title = data.title,
                        text = data.text,
                        generalNotificationID = LocalNotificationsUtils.AssembleGeneralNotificationID(data.id, slot)
                    });
                }
            }
            return notifications;
        }

        private void OnNotificationClicked(int generalNotificationID) {
            GetInstance<NotificationClickedSignal>().Dispatch(new NotificationClickedData(
                LocalNotificationsUtils.GetNotificationIDFromGeneralNotificationID(generalNotificationID),
                LocalNotificationsUtils.GetNotificationTimeFromGeneralNotificationID(generalNotificationID)));
        }
    }
}
