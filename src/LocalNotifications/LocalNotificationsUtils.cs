/*
 * Packs a notification ID and a time value into one integer and splits it back, and picks the
 * moment a notification should fire. The packing gives the time part two decimal digits, so the
 * three ID helpers must all use the factor 100. GetNotificationTime moves the current time forward
 * by whole days and, when asked, pulls it into an allowed hour window. Debug builds replace that
 * result with a short delay measured in seconds.
 */
using UnityEngine;

namespace PrineRex.LocalNotifications {
    public static class LocalNotificationsUtils {
        public static int AssembleGeneralNotificationID(int notificationID, int notificationTime) {
            // Example: ID 7 with time 3 gives 703. The time value must stay within 0 to 99 for the
            // split helpers to give it back unchanged.
            return notificationID * 100 + notificationTime;
        }

        public static int GetNotificationIDFromGeneralNotificationID(int generalNotificationID) {
            return generalNotificationID / 100;
        }

        public static int GetNotificationTimeFromGeneralNotificationID(int generalNotificationID) {
            // Works as the remainder modulo 100: 703 - (7 * 100) = 3.
            return generalNotificationID - (generalNotificationID / 100) * 100;
        }

        public static System.DateTime GetNotificationTime(bool dynamicSchedule, int hourMin, int hourMax, int daysToSchedule) {
            // Whole days are added by converting them to hours.
            System.DateTime now = System.DateTime.Now.AddHours(daysToSchedule * 24);
            System.DateTime r;
            if (dynamicSchedule)
            {
                // we are between min and max - don't touch!
                if (now.Hour >= hourMin && now.Hour < hourMax)
                {
                    r = now;
                }
                else
                {
                    int hour;
                    if (now.Hour < hourMin)
                    {
                        hour = hourMin;
                    }
                    else if (now.Hour >= hourMax)
                    {
                        hour = hourMax;
                    }
                    else
                    {
                        hour = now.Hour;
                    }
                    // Keeps the same date and sets minutes and seconds to zero. Example: 06:30
                    // with a 9 to 21 window becomes 09:00 that day.
                    r = new System.DateTime(now.Year, now.Month, now.Day, hour, 0, 0);
                }
            }
            else
            {
                r = now;
            }

            if (Debug.isDebugBuild)
            {
                // Here daysToSchedule is read as minutes, and the hour window is ignored: 2 gives
                // a time 120 seconds from now.
                r = System.DateTime.Now.AddSeconds(daysToSchedule * 60);
            }
            return r;
        }
    }
}
