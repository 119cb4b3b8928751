/*
 * Refreshes a clock label about once a second from the saved "time" value. The value is read as
 * seconds and shown as hours, minutes and seconds, with a leading zero on any part below 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class systemInfoManager : MonoBehaviour {

    public Text timeCounter;

    private int time;
    private int hour;
    private int min;
    private int sec;
    /// <summary>
    /// Starting at 1 makes the first Update refresh the label at once.
    /// </summary>
    private float timer = 1.0f;

    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= 1.0f)
        {
            // Resetting to 0 drops any frame time past one second, so refreshes can drift slightly
            // later.
            timer = 0;
            time = PlayerPrefs.GetInt("time");
            // For time 3725: hour is 1, min is 2 and sec is 5, shown as 01:02:05.
            hour = time / 3600;
            min = (time - (hour * 3600)) / 60;
            sec = time - (hour * 3600) - (min * 60);
            // Eight branches cover every mix of hour, minute and second being below 10 or at least
            // 10; exactly one matches, and it pads each small part with a leading zero.
            if (hour < 10 && min >= 10 && sec >= 10)
            {
                timeCounter.text = "Czas : 0" + hour.ToString() + ":" + min.ToString() + ":" + sec.ToString();
            }
            if (hour < 10 && min < 10 && sec >= 10)
            {
                timeCounter.text = "Czas : 0" + hour.ToString() + ":0" + min.ToString() + ":" + sec.ToString();
            }
            if (hour < 10 && min < 10 && sec < 10)
            {
                timeCounter.text = "Czas : 0" + hour.ToString() + ":0" + min.ToString() + ":0" + sec.ToString();
            }
            if (hour < 10 && sec < 10 && min >= 10)
            {
                timeCounter.text = "Czas : 0" + hour.ToString() + ":" + min.ToString() + ":0" + sec.ToString();
            }
            if (min < 10 && sec < 10 && hour >= 10)
            {
                timeCounter.text = "Czas : " + hour.ToString() + ":0" + min.ToString() + ":0" + sec.ToString();
            }
            if (hour >= 10 && min >= 10 && sec < 10)
            {
                timeCounter.text = "Czas : " + hour.ToString() + ":" + min.ToString() + ":0" + sec.ToString();
            }
            if (min < 10 && hour >= 10 && sec >= 10)
            {
                timeCounter.text = "Czas : " + hour.ToString() + ":0" + min.ToString() + ":" + sec.ToString();
            }
            if (hour >= 10 && min >= 10 && sec >= 10)
            {
                timeCounter.text = "Czas : " + hour.ToString() + ":" + min.ToString() + ":" + sec.ToString();
            }
        }
    }
}
