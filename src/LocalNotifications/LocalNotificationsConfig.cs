using PrineRex.Config;
using UnityEngine;

namespace PrineRex.LocalNotifications {
    /// <summary>
    /// With dynamicSchedule, a notification falling outside [hourMin, hourMax) moves into it.
    /// </summary>
    [CreateAssetMenu(fileName = "LocalNotificationsConfig", menuName = "PrineRex/LocalNotificationsConfig")]
    public class LocalNotificationsConfig : AbstractConfig {
        public bool dynamicSchedule = true;
        public int hourMin;
        public int hourMax;
        public NotificationConfigData[] notifications;
    }
}
