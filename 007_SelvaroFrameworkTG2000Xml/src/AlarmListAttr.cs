namespace Selvaro.Framework.TG_2000.Xml
{
    /// <summary>
    /// Enum Value for Alarm Attribute
    /// </summary>
    public enum AlarmListAttr
    {
        /// <summary>
        /// Operation
        /// </summary>
        Operation = 0,

        /// <summary>
        /// Priority Level
        /// </summary>
        PriorityLevel = 1,

        /// <summary>
        /// Index
        /// </summary>
        Index = 2,

        /// <summary>
        /// Location No.
        /// </summary>
        LocationID = 3,

        /// <summary>
        /// Address
        /// </summary>
        Address = 4,

        /// <summary>
        /// Detection Position
        /// </summary>
        Detect = 5,

        /// <summary>
        /// AlarmType
        /// </summary>
        AlarmCode = 6,

        /// <summary>
        /// Alarm Year
        /// </summary>
        Year = 7,

        /// <summary>
        /// Alarm Month
        /// </summary>
        Month = 8,

        /// <summary>
        /// Alarm Day
        /// </summary>
        Day = 9,

        /// <summary>
        /// Alarm Hour
        /// </summary>
        Hour = 10,

        /// <summary>
        /// Alarm Minute
        /// </summary>
        Minute = 11,

        /// <summary>
        /// Alarm Second
        /// </summary>
        Second = 12,

        /// <summary>
        /// Recovery Year
        /// </summary>
        RecovYear = 13,
        
        /// <summary>
        /// Recovery Month
        /// </summary>
        RecovMonth = 14,
        
        /// <summary>
        /// Recovery Day
        /// </summary>
        RecovDay = 15,
        
        /// <summary>
        /// Recovery Hour
        /// </summary>
        RecovHour = 16,
        
        /// <summary>
        /// Recovery Minute
        /// </summary>
        RecovMinute = 17,
        
        /// <summary>
        /// Recovery Second
        /// </summary>
        RecovSecond = 18
    }
}
