/*
 * Holds an hour and minute and reports whether they form a valid 24-hour time, 0–23 and 0–59.
 */
namespace BeldaLia.Alarm3.Core.Time
{
    public class AlarmTimeFile
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public bool IsValid()
        {
            if (Hour < 0 || Hour > 23 || Minute < 0 || Minute > 59) return false;
            return true;
        }
    }
}
