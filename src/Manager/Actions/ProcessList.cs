namespace Manager.Actions
{
    /// <summary>
    /// Window titles of system programs that ExecuteApplication treats on their own.
    /// </summary>
    public class ProcessList
    {
        /// <summary>
        /// Alarm pop-up; it is clicked instead of activated.
        /// </summary>
        public const string _tTitleAlarm = "Alarm";
        /// <summary>
        /// Spb Battery windows (both spellings); they are started again instead of activated.
        /// </summary>
        public const string _tTitleSPBBattery = "Spb Battery";
        public const string _t2TitleSPBBattery = "SPB Battery";
    }
}
