using System;

namespace PrineRex.LocalNotifications {
    /// <summary>
    /// One notification to schedule; generalNotificationID packs its ID and time slot.
    /// </summary>
    public class LocalNotificationData {
        public DateTime notificationTime;
        public string title;
        public string text;
        public int generalNotificationID;
    }
}
