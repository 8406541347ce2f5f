using System.Collections.Generic;
using Selvaro.Framework.TG_2000.Xml;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50 alarm list: read it, or clear the alarms of one priority level
    /// </summary>
    internal sealed class G50AlarmList : G50XmlExchange
    {
        /// <summary>
        /// Returns the alarms, or null when no reply arrived.
        /// </summary>
        public G50AlarmListDataModel Send()
        {
            XmlAlarmList command = (XmlAlarmList)XmlManager.g50base.CreateNewAlarmListCommand();
            string reply = Exchange(command.GetRequestXml());
            if (reply == null)
            {
                return null;
            }

            G50AlarmListDataModel data = new G50AlarmListDataModel();
            foreach (XmlAlarmList.AlarmValue value in ((XmlAlarmList)XmlManager.g50base.CreateNewAlarmListCommand(reply)).GetAllValues())
            {
                data.Records.Add(new G50AlarmListDataInfo
                {
                    Address = value.Address,
                    ErrCode = value.AlarmCode,
                    Year = value.Year,
                    Month = value.Month,
                    Day = value.Day,
                    Hour = value.Hour,
                    Minute = value.Minute,
                    Second = value.Second,
                    priorityLevel = (G50AlarmListPriorityLevel)value.PriorityLevel
                });
            }
            return data;
        }

        /// <summary>
        /// Clears the alarms of the level. True when the G50 replied.
        /// </summary>
        public bool SendCommand(G50AlarmListPriorityLevel priorityLevel)
        {
            XmlAlarmList command = (XmlAlarmList)XmlManager.g50base.CreateNewAlarmListCommand();
            command.SetClearCommand((int)priorityLevel);
            return Exchange(command.SetRequestXml()) != null;
        }
    }

    /// <summary>
    /// G50 alarm list
    /// </summary>
    public class G50AlarmListDataModel
    {
        internal readonly List<G50AlarmListDataInfo> Records = new List<G50AlarmListDataInfo>();

        public List<G50AlarmListDataInfo> GetRecords()
        {
            return Records;
        }
    }

    /// <summary>
    /// One alarm of the G50 alarm list
    /// </summary>
    public class G50AlarmListDataInfo
    {
        public int Address;
        public string ErrCode;
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;
        public int Second;
        public G50AlarmListPriorityLevel priorityLevel;
    }
}
