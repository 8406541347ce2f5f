using Selvaro.Framework.TG_2000.Xml;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    /// <summary>
    /// Builds the XML command objects of the G50 family: an empty request, or one filled from a
    /// received XML string.
    /// </summary>
    internal sealed class G50Base
    {
        internal XmlBase CreateNewMnetCommand() { return XmlFactory.CreateXml(typeof(XmlMnet), null, null); }

        internal XmlBase CreateNewMnetCommand(string xml) { return XmlFactory.CreateXml(typeof(XmlMnet), xml, null, null); }

        internal XmlBase CreateNewContactCommand() { return XmlFactory.CreateXml(typeof(XmlIO), null, null); }

        internal XmlBase CreateNewContactCommand(string xml) { return XmlFactory.CreateXml(typeof(XmlIO), xml, null, null); }

        internal XmlBase CreateNewFunctionControlCommand() { return XmlFactory.CreateXml(typeof(XmlFunctionControl), null, null); }

        internal XmlBase CreateNewFunctionControlCommand(string xml) { return XmlFactory.CreateXml(typeof(XmlFunctionControl), xml, null, null); }

        internal XmlBase CreateNewSystemDataCommand() { return XmlFactory.CreateXml(typeof(XmlSystemData), null, null); }

        internal XmlBase CreateNewSystemDataCommand(string xml) { return XmlFactory.CreateXml(typeof(XmlSystemData), xml, null, null); }

        internal XmlBase CreateNewAlarmListCommand() { return XmlFactory.CreateXml(typeof(XmlAlarmList), null, null); }

        internal XmlBase CreateNewAlarmListCommand(string xml) { return XmlFactory.CreateXml(typeof(XmlAlarmList), xml, null, null); }

        internal XmlBase CreateNewClockCommand() { return XmlFactory.CreateXml(typeof(XmlClock), null, null); }

        internal XmlBase CreateNewClockCommand(string xml) { return XmlFactory.CreateXml(typeof(XmlClock), xml, null, null); }
    }

    /// <summary>
    /// G50Base factory. Both base kinds and every version use the same tag classes in this build.
    /// </summary>
    internal sealed class AG150Factory
    {
        internal G50Base CreateG50BaseInstance(IXmlCommManager xmlCommManager, eG50BaseKind kind, float g50Version)
        {
            return new G50Base();
        }
    }
}
