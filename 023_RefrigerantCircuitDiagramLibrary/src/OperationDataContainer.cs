/*
 * Holds one unit's operation data and the identity of that unit: its address, attribute code,
 * model, key and a dictionary of items. It also holds the other units on the same screen.
 * ConnectBcBsAddress gives the BC/BS this unit hangs on. It uses the address passed in when there
 * is one. Otherwise it searches the connection maps held by the related units.
 */
using System.Collections.Generic;
using System.Linq;

namespace RefrigerantCircuitDiagramLibrary
{
    /// <summary>
    /// 1ユニット分の動作データコンテナ
    /// </summary>
    public class OperationDataContainer
    {
        private readonly int? _connectBcBsAddress;
        private readonly Dictionary<int?, List<int?>> _connectionAdrs;

        public int Address { get; }
        public string AttributeCode { get; }
        public string ModelName { get; }
        public string UnitKey { get; }
        public bool IsSeparateHBC { get; }
        public OperationDataDictionary OperationDataDictionary { get; }
        public int ConnectionCheckMethod { get; }

        /// <summary>
        /// 関連するユニット（同じ画面の他ユニット）の動作データ
        /// </summary>
        public OperationDataContainer[] RelationUnitDatas { get; set; }

        /// <summary>
        /// 接続先BC/BSの番地。指定が無い場合は、関連ユニットの接続情報（[BC/BS番地] = 接続番地のリスト）でこのユニットの番地を含むもの
        /// </summary>
        public int? ConnectBcBsAddress
        {
            get
            {
                // The explicit address wins. Otherwise the first BC/BS key whose list contains
                // this Address is returned, or null when none does. Example: a related unit with
                // map {5: [1, 2]} and this Address 2 gives 5. The search uses only the related
                // units' maps, not this unit's own _connectionAdrs.
                return _connectBcBsAddress ?? RelationUnitDatas
                    .Where(a => a._connectionAdrs != null)
                    .SelectMany(a => a._connectionAdrs)
                    .Where(a => a.Value != null && a.Value.Contains(Address))
                    .Select(a => a.Key).FirstOrDefault();
            }
        }

        public OperationDataContainer(int address, string attributeCode, string modelName, string unitKey, bool isSeparateHBC, OperationDataDictionary data,
            OperationDataContainer[] relationUnitDatas, int? connectBcBsAddress, Dictionary<int?, List<int?>> connectionAdrs, int connectionCheckMethod)
        {
            Address = address;
            AttributeCode = attributeCode;
            ModelName = modelName;
            UnitKey = unitKey;
            IsSeparateHBC = isSeparateHBC;
            OperationDataDictionary = data;
            // A null argument becomes an empty array, so the ConnectBcBsAddress query has
            // something to enumerate.
            RelationUnitDatas = relationUnitDatas ?? new OperationDataContainer[0];
            _connectBcBsAddress = connectBcBsAddress;
            _connectionAdrs = connectionAdrs;
            ConnectionCheckMethod = connectionCheckMethod;
        }
    }
}
