using System;
using EvsaRel.Properties;

namespace EvsaRel
{
    /// <summary>
    /// Time-limited trial for an unlicensed copy. The first run records when the trial began in
    /// the user settings, and the trial runs for TrialDays from then.
    /// </summary>
    public static class TrialManager
    {
        private const double TrialDays = 30;

        public static bool IsTrialValid()
        {
            if (Settings.Default.TrialStart == DateTime.MinValue)
            {
                Settings.Default.TrialStart = DateTime.UtcNow;
                Settings.Default.Save();
            }
            return GetDaysRemaining() > 0;
        }

        public static double GetDaysRemaining()
        {
            double daysUsed = (DateTime.UtcNow - Settings.Default.TrialStart).TotalDays;
            // Exactly 0 once the trial is over; a start stored in the future still leaves no more
            // than the trial's length.
            return Math.Max(0, Math.Min(TrialDays, TrialDays - daysUsed));
        }
    }
}
