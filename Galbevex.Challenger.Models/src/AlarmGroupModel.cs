namespace Galbevex.Challenger.Models
{
    /// <summary>
    /// Alarm group model containing alarm group information
    /// </summary>
    public class AlarmGroupModel : DeviceModel, IAccessGroupModel
    {
        /// <summary>
        /// Panel address this alarm group belongs to
        /// </summary>
        /// <value>
        /// The panel address this alarm group belongs to
        /// </value>
        public long PanelAddress { get; set; }

        /// <summary>
        /// Area number
        /// </summary>
        /// <value>
        /// The area number
        /// </value>
        public int? Area { get; set; }

        /// <summary>
        /// Area group number assigned to this alarm group
        /// </summary>
        /// <value>
        /// The area group number
        /// </value>
        public int? AreaGroup { get; set; }

        /// <summary>
        /// The calendar address
        /// </summary>
        /// <value>
        /// The calendar address
        /// </value>
        public int CalendarAddress { get; set; }

        /// <summary>
        /// All the alarm group bit fields
        /// </summary>
        /// <value>
        /// The alarm group bit fields
        /// </value>
        public AlarmGroupProperties AlarmProperties { get; set; }
    }
}
