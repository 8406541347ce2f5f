using Selvaro.Framework.TG_2000.Xml;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// G50 clock: read or set its date and time
    /// </summary>
    internal sealed class G50Clock : G50XmlExchange
    {
        /// <summary>
        /// Returns the G50's date and time, or null when no reply arrived.
        /// </summary>
        public G50ClockDataModel Send()
        {
            XmlClock command = (XmlClock)XmlManager.g50base.CreateNewClockCommand();
            string reply = Exchange(command.GetRequestXml());
            if (reply == null)
            {
                return null;
            }

            XmlClock.ClockValue value = ((XmlClock)XmlManager.g50base.CreateNewClockCommand(reply)).GetValue();
            return new G50ClockDataModel
            {
                Year = value.Year,
                Month = value.Month,
                Day = value.Day,
                Hour = value.Hour,
                Minute = value.Minute,
                Second = value.Second
            };
        }

        /// <summary>
        /// Sets the G50's date and time. True when the G50 replied.
        /// </summary>
        public bool SendSetting(G50ClockDataModel data)
        {
            XmlClock command = (XmlClock)XmlManager.g50base.CreateNewClockCommand();
            command.SetValue(new XmlClock.ClockValue
            {
                Year = data.Year,
                Month = data.Month,
                Day = data.Day,
                Hour = data.Hour,
                Minute = data.Minute,
                Second = data.Second
            });
            return Exchange(command.SetRequestXml()) != null;
        }
    }

    /// <summary>
    /// G50 date and time
    /// </summary>
    public class G50ClockDataModel
    {
        public int Year;
        public int Month;
        public int Day;
        public int Hour;
        public int Minute;
        public int Second;
    }
}
