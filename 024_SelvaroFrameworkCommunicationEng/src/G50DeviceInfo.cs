/*
 * Sends a Get request that lists Mnet addresses and returns whatever the command base's SendPacket
 * gives back, typed as G50DeviceInfoModel. The model is a tree of XML-serializable classes: a root
 * holding a list wrapper, then one entry per address, then an optional record carrying an address
 * and a model name. The XmlElement and XmlAttribute names set the element and attribute names in
 * the XML. After Send returns, a caller reads one address's record with GetDeviceInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Selvaro.Framework.CommunicationEngine.G50Xml
{
    #region G50デバイス情報

    /// <summary>
    /// Asks the G50 for the device information of the given addresses
    /// </summary>
    internal sealed class G50DeviceInfo : XmlCommandBase<G50DeviceInfoModel>
    {
        public G50DeviceInfoModel Send(List<int> addresses)
        {
            XmlCommandPacket<G50DeviceInfoModel> request = new XmlCommandPacket<G50DeviceInfoModel>(eXmlCommandRequestType.Get);
            // Addresses are added as given: duplicates are kept, and an empty list sends a request
            // with no entries.
            foreach (int address in addresses)
            {
                // The record is set to null so each request entry carries only its Address
                // attribute. XmlSerializer writes no element for a null property, whereas the
                // default empty record would add an empty MnetDeviceInfoRecord element.
                request.DatabaseManager.DeviceInfo.DeviceInfoList.Add(new MnetDeviceInfoModel { Address = address, DeviceInfoRecord = null });
            }
            return SendPacket(request);
        }
    }

    /// <summary>
    /// G50デバイス情報クラス
    /// </summary>
    [Serializable]
    public class G50DeviceInfoModel
    {
        /// <summary>
        /// デバイス情報のリストを保持（保存用）
        /// </summary>
        [XmlElement("DeviceInfo")]
        public MnetDeviceInfoListModel DeviceInfo
        {
            get { return this._DeviceInfo; }
            set { this._DeviceInfo = value; }
        }
        /// <summary>
        /// Starts as an empty wrapper so request building can add entries straight away without a
        /// null check.
        /// </summary>
        private MnetDeviceInfoListModel _DeviceInfo = new MnetDeviceInfoListModel();

        /// <summary>
        /// 指定したアドレスのデバイス情報レコードをデバイス情報リストから取得する
        /// </summary>
        /// <param name="address">アドレス番号</param>
        /// <param name="data">取得されたデバイス情報レコード</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool GetDeviceInfo(int address, out MnetDeviceInfoRecordModel data)
        {
            // Each null-conditional step turns a missing link into false: a null wrapper, a null
            // list, no entry with that address, or an entry without a record. With duplicate
            // addresses the first match wins. For example, with entries for 1 and 3, asking for 2
            // gives data null and returns false.
            data = this.DeviceInfo?.DeviceInfoList?.FirstOrDefault(d => d.Address == address)?.DeviceInfoRecord;
            return (data != null);
        }
    }

    /// <summary>
    /// デバイス情報のリストを保持するクラス
    /// </summary>
    [Serializable]
    public class MnetDeviceInfoListModel
    {
        /// <summary>
        /// デバイス情報のリストを保持（保存用）
        /// </summary>
        [XmlElement("MnetDeviceInfoList")]
        public List<MnetDeviceInfoModel> DeviceInfoList
        {
            get { return this._DeviceInfo; }
            set { this._DeviceInfo = value; }
        }
        private List<MnetDeviceInfoModel> _DeviceInfo = new List<MnetDeviceInfoModel>();
    }

    /// <summary>
    /// デバイス情報を保持するクラス
    /// </summary>
    [Serializable]
    public class MnetDeviceInfoModel
    {
        /// <summary>
        /// アドレス番号（保存用）
        /// </summary>
        [XmlAttribute("Address")]
        public int Address
        {
            get { return this._Address; }
            set { this._Address = value; }
        }
        private int _Address;

        /// <summary>
        /// デバイス情報のレコード（保存用）
        /// </summary>
        [XmlElement("MnetDeviceInfoRecord")]
        public MnetDeviceInfoRecordModel DeviceInfoRecord
        {
            get { return this._DeviceInfoRecord; }
            set { this._DeviceInfoRecord = value; }
        }
        /// <summary>
        /// When XmlSerializer fills an entry whose XML has no MnetDeviceInfoRecord element, this
        /// default stays in place. GetDeviceInfo then succeeds with Address 0 and an empty
        /// ModelName.
        /// </summary>
        private MnetDeviceInfoRecordModel _DeviceInfoRecord = new MnetDeviceInfoRecordModel();
    }

    /// <summary>
    /// デバイス情報のレコードを保持するクラス
    /// </summary>
    [Serializable]
    public class MnetDeviceInfoRecordModel
    {
        /// <summary>
        /// アドレス番号（保存用）
        /// </summary>
        [XmlAttribute("Address")]
        public int Address
        {
            // This Address is separate from the entry's Address, and GetDeviceInfo matches on the
            // entry's Address only.
            get { return this._Address; }
            set { this._Address = value; }
        }
        private int _Address;

        /// <summary>
        /// 形名（保存用）
        /// </summary>
        [XmlAttribute("ModelName")]
        public string ModelName
        {
            get { return this._ModelName; }
            set { this._ModelName = value; }
        }
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        private string _ModelName = "";
    }
    #endregion
}
