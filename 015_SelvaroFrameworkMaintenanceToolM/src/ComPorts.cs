using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet
{
    /// <summary>
    /// 選択できるCOMポートの一覧
    /// </summary>
    internal static class ComPorts
    {
        /// <summary>
        /// COMnのポートを番号順に列挙する。Windowsのポート名と、MNET_COM&lt;n&gt;(環境変数またはアプリ設定)で
        /// 実デバイスを割り当てたCOMnを返す(MNコンバータのドライバが同じ設定でポートを開く)。
        /// </summary>
        internal static IEnumerable<ComPortInfo> GetEnumrator()
        {
            var devices = new Dictionary<int, string>();
            foreach (string name in SerialPort.GetPortNames())
            {
                Match match = Regex.Match(name, @"^COM(\d+)$");
                if (match.Success) devices[int.Parse(match.Groups[1].Value)] = name;
            }
            IEnumerable<string> keys = Environment.GetEnvironmentVariables().Keys.Cast<string>().Concat(ConfigurationManager.AppSettings.AllKeys);
            foreach (string key in keys)
            {
                Match match = Regex.Match(key, @"^MNET_COM(\d+)$");
                if (match.Success) devices[int.Parse(match.Groups[1].Value)] = Environment.GetEnvironmentVariable(key) ?? ConfigurationManager.AppSettings[key];
            }
            return devices.OrderBy(port => port.Key).Select(port => new ComPortInfo
            {
                Name = "COM" + port.Key,
                IsUsbPort = Regex.IsMatch(port.Value, @"tty(USB|ACM)\d+$"),
            }).ToList();
        }
    }
}
