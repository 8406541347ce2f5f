/*
 * Collects one run's results: the units that finished, plus four dictionaries keyed by outdoor
 * unit address, one per search kind. A unit has an entry only in the dictionaries for the searches
 * it actually ran, so readers must check for the key first. The constructor sets all five to empty
 * collections.
 */
using System.Collections.Generic;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.TestRunTool.IncorrectAddressSettingCheck
{
    public class IncorrectAddressSettingCheckResult
    {
        public IEnumerable<OCInfo> CheckCompleteOCs { get; set; }
        public Dictionary<int,ChkRsltBpClose> ClosePort { get; set; }
        public Dictionary<int, ChkRsltBpOpen> OpenPort { get; set; }
        public Dictionary<int, ChkRslt2PortOpen> Open2Port { get; set; }
        public Dictionary<int, ChkRslt2PortClose> Close2Port { get; set; }

        public IncorrectAddressSettingCheckResult()
        {
            CheckCompleteOCs = new List<OCInfo>(); 
            ClosePort = new Dictionary<int, ChkRsltBpClose>();
            OpenPort = new Dictionary<int, ChkRsltBpOpen>();
            Open2Port = new Dictionary<int, ChkRslt2PortOpen>();
            Close2Port = new Dictionary<int, ChkRslt2PortClose>();
        }
    }
}
