/*
 * Builds the node data for the operation monitor tree from per-unit display models. The
 * constructor turns each unit address's models into one NodeParentData. That parent holds the
 * unit's named, spread-displayed items as NodeItemData, sorted by name. GetDataForAddress returns
 * these per-unit parents. GetDataForAttribute merges them into one parent per table attribute,
 * joining items that share item and file numbers and collecting the unit addresses behind each.
 * NodeParentData also maps table attribute codes to display names from the resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor
{
    /// <summary>
    /// ツリーに表示するためのノードデータを保持するクラス
    /// </summary>
    public class NodeData
    {
        /// <summary>
        /// 表示するユニットのアドレス、アイテム名を保持している
        /// </summary>
        private List<NodeParentData> _nodeParentList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dspModels">ユニットアドレスごとの表示モデル</param>
        public NodeData(Dictionary<int, MonitorDispTbl[]> dspModels)
        {
            _nodeParentList = new List<NodeParentData>();
            foreach (var pair in dspModels)
            {
                var baseAddr = pair.Key;
                var models = pair.Value;

                // Units whose models all have empty names are skipped before the attribute lookup
                // on MainProcess.mtNetLibrary is made.
                if (models.Any(x => !string.IsNullOrEmpty(x.ItemName)))
                {
                    var v = MainProcess.mtNetLibrary.UnitAttributeInfo[baseAddr];
                    // The parent is created lazily. A unit whose named items all have SpreadDisp
                    // off produces no node and is not added to the list.
                    NodeParentData nodeParent = null;
                    foreach (var model in models)
                    {
                        if (!string.IsNullOrEmpty(model.ItemName) && model.SpreadDisp == true)
                        {
                            if (nodeParent == null)
                            {
                                nodeParent = new NodeParentData(baseAddr, v.AttributeName, v.TableAttributeName, false);
                            }
                            // Each item records this unit's address, the item number, name,
                            // conversion table file number and graph flag.
                            nodeParent.AddItemData(baseAddr, model.ItemNo, model.ItemName, model.ConvTableFileNo, model.GraphDisp);
                        }
                    }

                    if (nodeParent != null)
                    {
                        // Items are ordered by ItemName through NodeItemData.CompareTo before the
                        // parent is stored.
                        nodeParent.SortItem();
                        _nodeParentList.Add(nodeParent);
                    }
                }
            }
        }

        /// <summary>
        /// ユニットアドレスに対するデータを返します
        /// </summary>
        public List<NodeParentData> GetDataForAddress()
        {
            // Returns the stored list itself, not a copy, so changes a caller makes to it show up
            // in later calls to every getter.
            return _nodeParentList;
        }

        /// <summary>
        /// アトリビュートに対するデータを返します
        /// </summary>
        public List<NodeParentData> GetDataForAttribute()
        {
            // A new list and new group nodes are built on each call; the per-unit parents and
            // their items are only read, never changed.
            var list = new List<NodeParentData>();
            // A parent whose TableAttribute is not a key in m_dispNameList belongs to no group and
            // is left out of the result.
            foreach (var attr in NodeParentData.TableAttrList)
            {
                NodeParentData n = null;
                foreach (var nodeParent in _nodeParentList.Where(x => x.TableAttribute.Equals(attr)))
                {
                    if (n == null)
                    {
                        // The first matching unit seeds the group node with its address and isAttr
                        // true, so DispParentNode shows the attribute's display name; Attribute
                        // stays empty.
                        n = new NodeParentData(nodeParent.Address.First(), "", nodeParent.TableAttribute, true);
                        list.Add(n);
                    }
                    else
                    {
                        n.AddUnit(nodeParent.Address.First());
                    }

                    foreach (var itemData in nodeParent.Items)
                    {
                        // Items from different units are matched on both ItemNo and FileNo. A
                        // match keeps the name and GraphDisp of the first unit that had it and
                        // only gains the new unit's address. Example: units 1 and 2 both have "IC"
                        // and each has item 5 with file 0. They give one group with Address [1, 2]
                        // and one item with AdrsList [1, 2].
                        var item = n.Items.FirstOrDefault(x => x.ItemNo == itemData.ItemNo && x.FileNo == itemData.FileNo);
                        if (item == null)
                        {
                            // AdrsList.First() is the unit's own address, since items of per-unit
                            // parents are created with exactly one address and never gain more.
                            n.AddItemData(itemData.AdrsList.First(), itemData.ItemNo, itemData.ItemName, itemData.FileNo, itemData.GraphDisp);
                        } 
                        else 
                        {
                            item.AddItemUnit(itemData.AdrsList.First());
                        }
                    }
                }
                // n stays null when no unit has this attribute, and then no group is added.
                if (n != null)
                {
                    n.SortItem();
                }
            }
            return list;
        }

        /// <summary>
        /// TableAttributeのリストを返却します
        /// </summary>
        /// <returns>TableAttributeのリスト</returns>
        public IEnumerable<string> GetTableAttributeList()
        {
            // Unlike GetDataForAttribute, this also yields attributes that have no entry in
            // m_dispNameList.
            return _nodeParentList.Select(x => x.TableAttribute).Distinct();
        }

        /// <summary>
        /// 親ノードデータを保持する
        /// </summary>
        public class NodeParentData
        {
            /// <summary>
            /// 親ノードでアドレスリスト
            /// </summary>
            public List<int> Address { get; private set; }

            /// <summary>
            /// 親ノードで生成時に使ったAttribute
            /// </summary>
            public string Attribute { get; private set; }

            /// <summary>
            /// 親ノードで生成時に使ったTableAttribute
            /// </summary>
            public string TableAttribute { get; private set; }

            /// <summary>
            /// 子ノードデータ
            /// </summary>
            public IEnumerable<NodeItemData> Items { get { return _items; } }

            /// <summary>
            /// Maps each table attribute code to its display name from the resources. Its keys also
            /// decide which attributes GetDataForAttribute groups.
            /// </summary>
            public static Dictionary<string, string> m_dispNameList = new Dictionary<string, string>
            {
                { "OC", Properties.Resources.Display_AttributeName_OC },
                { "PUMY", Properties.Resources.Display_AttributeName_PUMY },
                { "BC", Properties.Resources.Display_AttributeName_BC },
                { "HB", Properties.Resources.Display_AttributeName_HB },
                { "HU", Properties.Resources.Display_AttributeName_HU },
                { "IC", Properties.Resources.Display_AttributeName_IC },
                { "IC_HVRF", Properties.Resources.Display_AttributeName_IC_HVRF },
                { "IC_MDS", Properties.Resources.Display_AttributeName_IC_MDS },
                { "DOAS", Properties.Resources.Display_AttributeName_DOAS },
                { "IC_Mseries", Properties.Resources.Display_AttributeName_IC_Mseries },
                { "IC_KIM", Properties.Resources.Display_AttributeName_IC_KIM },
                { "DC", Properties.Resources.Display_AttributeName_DC },
                { "IC_Pseries", Properties.Resources.Display_AttributeName_IC_Pseries },
                { "AU", Properties.Resources.Display_AttributeName_AU },
                { "BU", Properties.Resources.Display_AttributeName_BU },
                { "FU", Properties.Resources.Display_AttributeName_FU },
                { "LC", Properties.Resources.Display_AttributeName_LC },
                { "FCU", Properties.Resources.Display_AttributeName_FCU },
                { "MB", Properties.Resources.Display_AttributeName_MB },
                { "MBHV", Properties.Resources.Display_AttributeName_MBHV },
                { "OCref", Properties.Resources.Display_AttributeName_OCref },
                { "CE_S", Properties.Resources.Display_AttributeName_CE_S },
                { "CE_G", Properties.Resources.Display_AttributeName_CE_G },
                { "CE", Properties.Resources.Display_AttributeName_CE },
                { "DO", Properties.Resources.Display_AttributeName_DO },
                { "DU", Properties.Resources.Display_AttributeName_DU },
                { "SV", Properties.Resources.Display_AttributeName_SV },
            };
            private List<NodeItemData> _items;

            public static IEnumerable<string> TableAttrList { get { return m_dispNameList.Keys; } }
            /// <summary>
            /// Group nodes show the attribute's display name, or an empty string for an unknown
            /// code. Unit nodes show the attribute name and first address, so Attribute "OC" with
            /// address 51 gives "(OC) 51".
            /// </summary>
            public string DispParentNode
            {
                get
                {
                    if (_isAttr == true)
                    {
                        return GetDispTableAttr(TableAttribute);
                    }
                    else
                    {
                        return string.Format("({0}) {1}", Attribute, Address.First());
                    }
                }
            }

            /// <summary>
            /// True only for group nodes built by GetDataForAttribute; the NodeData constructor
            /// passes false.
            /// </summary>
            private bool _isAttr;

            /// <summary>
            /// Starts with exactly one address and no items; further addresses come only through
            /// AddUnit.
            /// </summary>
            public NodeParentData(int adr, string attr, string tableAttr, bool isAttr = false)
            {
                Address = new List<int>() { adr };
                Attribute = attr;
                TableAttribute = tableAttr;
                _items = new List<NodeItemData>();
                _isAttr = isAttr;
            }

            /// <summary>
            /// ユニットを追加する
            /// </summary>
            public void AddUnit(int adr)
            {
                // Called in this file only for group nodes, so a unit node's Address keeps its
                // single entry.
                Address.Add(adr);
            }

            public void AddItemData(int adr, int itemNo, string itemName, int fileNo, bool graphDisp)
            {
                // Items are appended unsorted; SortItem must be called after the last add to order
                // them by name.
                _items.Add(new NodeItemData(adr, itemNo, itemName, fileNo, graphDisp));
            }

            /// <summary>
            /// Itemでソートする
            /// </summary>
            public void SortItem()
            {
                _items.Sort();
            }

            /// <summary>
            /// 属性名を特定し、返します
            /// </summary>
            /// <param name="attr">属性名</param>
            /// <returns>属性表示名　例：OC</returns>
            public static string GetDispTableAttr(string attr)
            {
                // An unknown code yields an empty string instead of throwing.
                if (!m_dispNameList.ContainsKey(attr))
                {
                    return string.Empty;
                }
                return m_dispNameList[attr];
            }
        }

        /// <summary>
        /// Itemデータを表すクラス
        /// </summary>
        public class NodeItemData : IComparable<NodeItemData>
        {
            /// <summary>
            /// Holds one address for items of a unit node. For items of a group node, it holds
            /// every unit with the same item and file number, in the order the units were merged.
            /// </summary>
            public List<int> AdrsList { get; private set; }
            public int ItemNo { get; private set; }
            public string ItemName { get; private set; }
            public int FileNo { get; private set; }
            public bool GraphDisp { get; private set; }
            public NodeItemData(int adr, int itemNo, string itemName, int fileNo, bool graphDisp)
            {
                AdrsList = new List<int>() { adr };
                ItemNo = itemNo;
                ItemName = itemName;
                FileNo = fileNo;
                GraphDisp = graphDisp;
            }

            /// <summary>
            /// Itemのユニット情報を追加します
            /// </summary>
            public void AddItemUnit(int adr)
            {
                AdrsList.Add(adr);
            }

            /// <summary>
            /// Orders by ItemName only, using string.CompareTo, which compares by the current
            /// culture. List.Sort is not stable, so items with equal names may end up in any order.
            /// </summary>
            public int CompareTo(NodeItemData other)
            {
                return ItemName.CompareTo(other.ItemName);
            }
        }
    }
}
