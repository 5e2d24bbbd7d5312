using System;

namespace PrineRex.LocalNotifications {
    /// <summary>
    /// One configured notification, sent once for each entry of days (days after the app start).
    /// </summary>
    [Serializable]
    public class NotificationConfigData {
        public int id;
        public string title;
        public string text;
        public int[] days;
    }
}
