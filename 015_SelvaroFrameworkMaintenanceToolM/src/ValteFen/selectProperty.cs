/*
 * Shows a modal property-and-system selection form backed by a working list seeded from the
 * caller's cached properties. The form pulls data through two handlers. One reloads the property
 * list via GetProperties, which replaces the working list's contents. The other fetches equipment
 * for one property via GetSystemNames, which attaches SystemInfo objects, with units built by
 * GetUnitInfo, to that property's entry in the same list. On OK the working list becomes the
 * caller's new cache and the chosen system is looked up in it; fetch errors are reported through
 * common helpers and returned as empty or null results, while ExitException propagates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mtnet = Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.ValteFen
{

    /// <summary>
    /// プロパティ選択
    /// </summary>
    class selectProperty
    {
        /// <summary>
        /// 結果種別
        /// </summary>
        public enum eResult
        {
            /// <summary>OK</summary>
            OK,
            /// <summary>キャンセル</summary>
            Cancel,
        }

        /// <summary>
        /// 開始メソッド
        /// </summary>
        /// <param name="mfLib">ValteFenライブラリ</param>
        /// <param name="currentForm">親フォーム (in/out)</param>
        /// <param name="userId">ユーザーID</param>
        /// <param name="properties">プロパティ情報 (in/out)</param>
        /// <param name="selectedSystem">選択システム (in/out)</param>
        /// <returns>結果種別</returns>
        public static eResult Show(Mtnet.ValteFenLibrary mfLib, ref Form currentForm, string userId, ref IEnumerable<PropertyInfo> properties, ref SystemInfo selectedSystem)
        {
            // The List constructor copies the sequence, so the handlers change this list rather
            // than the caller's collection until OK assigns it back; null is treated as empty.
            var propertyList = new List<PropertyInfo>(properties ?? new PropertyInfo[0]);

            using (var form = new Forms.SelectPropertyAndSystemForm())
            {
                form.OnPropertyInfosRequest += () =>{
                    // Reloaded entries carry no system names, because GetProperties creates each
                    // PropertyInfo with SystemInfos null.
                    return GetProperties(mfLib, userId, propertyList).Select(x => new Forms.SelectPropertyAndSystemForm.propAndSysnames(x.ID, x.Name){ SystemNames = null});
                };
                form.OnSystemNameRequest += id => GetSystemNames(mfLib, userId, id, propertyList);

                // キャッシュあり
                if (propertyList.Any())
                {
                    // Cached entries keep any system names loaded in an earlier session; entries
                    // never queried give null through the ?. operator.
                    form.Properties = propertyList.Select(x => new Forms.SelectPropertyAndSystemForm.propAndSysnames(x.ID, x.Name){ SystemNames = x.SystemInfos?.Select(y => y.Name)});
                }

                // 以前に選択したもの
                if (selectedSystem != null)
                {
                    form.SelectedPropertyName = selectedSystem.Property.Name;
                    form.SelectedPropertyID = selectedSystem.Property.ID;
                    form.SelectedSystemName = selectedSystem.Name;
                }

                // currentForm is ref, so the caller's variable is replaced with this form before
                // it is shown.
                currentForm = form;
                form.ShowDialog();

                switch (form.DialogResult)
                {
                    case DialogResult.OK:
                        properties = propertyList;
                        // Requires that the selected property is in the list and that its
                        // SystemInfos has been filled, from the cache or by GetSystemNames, and
                        // contains the selected name; otherwise First throws.
                        selectedSystem = propertyList.First(x => x.ID == form.SelectedPropertyID).SystemInfos.First(x => x.Name == form.SelectedSystemName);
                        return eResult.OK;

                    case DialogResult.Abort:
                        throw form.Exception;

                    default:
                        break;
                }
            }

            return eResult.Cancel;
        }

        /// <summary>
        /// プロパティの取得
        /// </summary>
        /// <param name="mfLib">ValteFenライブラリ</param>
        /// <param name="userId">ユーザーID</param>
        /// <param name="properties">プロパティ情報</param>
        private static IEnumerable<PropertyInfo> GetProperties(Mtnet.ValteFenLibrary mfLib, string userId, List<PropertyInfo> properties)
        {
            Mtnet.API.ValteFenAPIResponse<Mtnet.API.PropertyInfo> mfResult;
            IEnumerable<PropertyInfo> ret;
            try
            {
                mfResult = mfLib.GetProperties(userId);
            }
            catch (ExitException)
            {
                throw;
            }
            catch (Exception ex)
            {
                common.CheckCommException(ex, @"プロパティ一覧取得");
                return new PropertyInfo[0];
            }
            if (!common.CheckHttpStatus(mfResult.HttpStatus))
            {
                return new PropertyInfo[0];
            }
            switch (mfResult.ResponseData.result)
            {
                case Mtnet.API.eAPIResult.Sucess:
                    {
                        // ret is deferred: AddRange enumerates it to fill the list, and the form
                        // enumerates it again. The objects the form sees are therefore separate
                        // from those stored, and only their ID and Name are used.
                        ret = mfResult.ResponseData.properties.Select(x => new PropertyInfo(){ID = x.propertyId, Name = x.name, SystemInfos = null});
                        // Each successful call replaces the list contents. The lookups by
                        // ID with First take the earliest entry.
                        properties.Clear();
                        properties.AddRange(ret);
                    }
                    break;

                case Mtnet.API.eAPIResult.GetPropertyInfo_NoData:
                    common.MsgAndLog(@"プロパティ情報はありません。", @"", MessageBoxButtons.OK);
                    // Neither this path nor the error paths above clear the list, so earlier
                    // entries stay cached.
                    return new PropertyInfo[0];

                default:
                    common.MsgAndLog(common.GetUnknownErrorMessage(@"プロパティ一覧取得"), @"", MessageBoxButtons.OK);
                    return new PropertyInfo[0];
            }
            return ret;
        }

        /// <summary>
        /// システム名の取得
        /// </summary>
        /// <param name="mfLib">ValteFenライブラリ</param>
        /// <param name="userId">ユーザーID</param>
        /// <param name="propertyId">プロパティID</param>
        /// <param name="properties">プロパティ情報</param>
        private static IEnumerable<string> GetSystemNames(Mtnet.ValteFenLibrary mfLib, string userId, string propertyId, List<PropertyInfo> properties)
        {
            Mtnet.API.ValteFenAPIResponse<Mtnet.API.EquipmentInfo> result;
            try
            {
                result = mfLib.GetEquipmentInfo(userId, propertyId);
            }
            catch (ExitException)
            {
                throw;
            }
            catch (Exception ex)
            {
                common.CheckCommException(ex, @"プロパティ一覧取得");
                // Failure returns null, while success without data and SystemNotFound return an
                // empty array, so callers can tell the two apart.
                return null;
            }
            if (!common.CheckHttpStatus(result.HttpStatus))
            {
                return null;
            }
            switch (result.ResponseData.result)
            {
                case Mtnet.API.eAPIResult.Sucess:
                    {
                        var eqs = result.ResponseData.equipments;
                        if (eqs != null)
                        {
                            // First throws if propertyId is not in the list, so the property must
                            // have been loaded before its systems are requested.
                            var prop = properties.First(x => x.ID == propertyId);
                            // Deferred and rebuilt on each enumeration. For example, equipments
                            // with system names A, A, B yield SystemInfo A, whose Units come from
                            // both A rows, and SystemInfo B.
                            prop.SystemInfos = result.ResponseData.equipments.GroupBy(x => x.systemName).Select(x => new SystemInfo(){Name = x.Key, Property = prop, Units = GetUnitInfo(result.ResponseData.equipments, x.Key)});
                            // The names come out in first-seen order, with duplicates removed.
                            return eqs.Select(x => x.systemName).Distinct().ToArray();
                        }
                    }
                    // A null equipment list ends here and leaves the property's SystemInfos
                    // unchanged.
                    return new string[0];

                case Mtnet.API.eAPIResult.GetEquipmentInfo_SystemNotFound:
                    common.MsgAndLog(@"システム情報はありません。", @"", MessageBoxButtons.OK);
                    return new string[0];

                default:
                    common.MsgAndLog(common.GetUnknownErrorMessage(@"プロパティ一覧取得"), @"", MessageBoxButtons.OK);
                    // Unlike SystemNotFound, an unknown result returns null, the same as a
                    // communication failure.
                    return null;
            }
        }

        /// <summary>
        /// ユニット情報の取得
        /// </summary>
        /// <param name="equipments">機器一覧</param>
        /// <param name="systemName">システム名</param>
        private static IEnumerable<UnitInfo> GetUnitInfo(IEnumerable<Mtnet.API.EquipmentInfo.Equipment> equipments, string systemName)
        {
            var ret = new List<UnitInfo>();
            // Distinct relies on the Equipment type's own equality. The OrderBy on the address
            // string is ordinal-by-culture text ordering, not numeric, so "10" comes before "9".
            foreach (var eq in equipments.Where(x => x.systemName == systemName).Distinct().OrderBy(x => x.mnetAddress))
            {
                int address;
                // int.TryParse accepts surrounding whitespace and a leading sign, so " 5" parses
                // as 5.
                if (int.TryParse(eq.mnetAddress, out address))
                {
                    //アドレス(数値でない場合はスキップ)
                    ret.Add(new UnitInfo(){Address = address, EquipmentID = eq.equipmentId});
                }
            }
            // The list is empty when no row of this system has a numeric address.
            return ret;
        }
    }
}
