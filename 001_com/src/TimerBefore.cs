/*
 * Turns a timestamp into a short elapsed-time text that shows only its largest whole unit,
 * followed by the localized BEFORE text.
 */
using UnityEngine;


public class TimerBefore : MonoBehaviour {
    public UILabel label;

    public void SetTime(int time) {
        int localTime = LocalTime.LocalTimeToTimePassed(time);

        string str;

        int timeInt = localTime;
        var isUSA = false;

        // The value returned by LocalTimeToTimePassed is split into days, hours, minutes and
        // seconds, and each remainder is carried to the next unit.
        int day = localTime / (60 * 60 * 24);
        if (day > 0)
        {
            localTime -= day * 60 * 60 * 24;
        }

        int hour = localTime / (60 * 60);
        if (hour > 0)
        {
            localTime -= hour * 60 * 60;
        }

        int minute = localTime / 60;
        if (minute > 0)
        {
            localTime -= minute * 60;
        }

        int second = localTime % 60;
        // The unit is chosen from the untouched total. For example, 5000 gives hour 1, minute 23
        // and second 20, and prints "1H " plus BEFORE, since 5000 is at least 3600 but under
        // 86400.
        if (timeInt < 60) {
            str = second.ToString();
            if (isUSA) {
                str += Message.Get("SECOND");
            } else {
                str += "S";
            }
        } else if (timeInt < 60 * 60) {
            str = minute.ToString();
            if (isUSA) {
                str += Message.Get("MINUTE");
            } else {
                str += "M";
            }
        } else if (timeInt < 60 * 60 * 24) {
            str = hour.ToString();
            if (isUSA) {
                str += Message.Get("HOUR");
            } else {
                str += "H";
            }
        } else {
            str = day.ToString();
            if (isUSA) {
                str += Message.Get("DAY");
            } else {
                str += "D";
            }
        }

        if (!isUSA) {
            str += " ";
        }
        str += Message.Get("BEFORE");
        label.SetText(str);
    }

};
