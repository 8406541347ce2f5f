/*
 * Holds monitoring state for a CL unit: capacity, operation state, pre-error count, error code,
 * error history size and chiller function data. It implements IOperationStatus and IChillerUnit so
 * that monitor classes can write through those interfaces. Identification flags come from
 * UnitAttribute, and the constructor sets the shared base fields to null codes. IsNewChiller and
 * CanShowEdgeTime derive answers from the stored type and kisyu codes.
 */
using System;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// 冷蔵庫の属性
    /// </summary>
    public class UnitAttributeCL : UnitAttribute, IOperationStatus, IChillerUnit
    {
        #region プロパティ

        public override string AttributeName => MtNetLibraryMessages.ATTRIBUTE_NAME_COOLER;

        /// <summary>
        /// 紐付け水熱源機アドレス
        /// </summary>
        public int PairedCHAddress => Address - 50;

        /// <summary>
        /// 能力（ｋＷ）
        /// </summary>
        public int Capacity => _capacity;

        /// <summary>
        /// エラー発生有無
        /// </summary>
        public int PreErrorDataNum => _preErrorDataNum;

        /// <summary>
        /// 動・停状態
        /// </summary>
        public UpdateOperationStatus.OperationStatus OperationStatus => _operationStatus;

        /// <summary>
        /// エラーコード
        /// </summary>
        public string ErrorCode => _errorCode;
        
        /// <summary>
        /// This stays false until SetCanChillerFunctionSetting is called, which the constructor
        /// does not do.
        /// </summary>
        public bool CanChillerFunctionSetting => _canChillerFunctionSetting;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 能力（ｋＷ）
        /// </summary>
        private int _capacity;

        /// <summary>
        /// 動停エラー状態
        /// </summary>
        private UpdateOperationStatus.OperationStatus _operationStatus;

        /// <summary>
        /// エラー発生有無
        /// </summary>
        private int _preErrorDataNum;

        /// <summary>
        /// 異常コード保持
        /// </summary>
        private string _errorCode;

        /// <summary>
        /// エラー履歴保持数
        /// </summary>
        private int _errorHistoryNum;

        /// <summary>
        /// チラー機能
        /// </summary>
        private ChillerFunctionModel _chillerFunction;

        /// <summary>
        /// チラー機能設定可能フラグ
        /// </summary>
        private bool _canChillerFunctionSetting = false;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 冷蔵庫に対する監視データ格納用クラスを設定します
        /// </summary>
        /// <param name="adr"></param>
        /// <param name="mtNetPackage"></param>
        public UnitAttributeCL(int adr, MainteToolNetLibrary mtNetPackage)
        {
            // The chiller function model is created up front, so ChillerFunction is never null
            // before SetChillerFunction is called.
            _chillerFunction = new ChillerFunctionModel();
            _address = adr;
            _attributeCode = MnetConst.NullCode;
            _kisyuCode = MnetConst.NullCode;
            _typeCode = MnetConst.NullCode;
            _factoryPlaceCode = MnetConst.NullCode;
            _connectInfo = new ConnectInfo();
            _capacity = MnetConst.NullCode;
            _monitorCommGeneration = 0;
            _mSpec = MnetConst.NullCode;
            _softwareVersion = MnetConst.NullString;
            _subSoftwareVersion = MnetConst.NullString;
            _unitType = MnetConst.NullString;
            _unitTypeName = "";
            _mtNetPackage = mtNetPackage;
            _operationStatus = UpdateOperationStatus.OperationStatus.Stop;
            _preErrorDataNum = 0;
            // The error history size starts at the chiller maximum. setErrorHistoryNum can lower
            // or raise it later.
            _errorHistoryNum = MnetConst.ErrorHistory.ChillerMax;
            // Error state display starts disabled.
            _canErrorStateDisp = false;
        }

        /// <summary>
        /// 動停状態を保持する
        /// </summary>
        /// <param name="operationStatus"></param>
        public void SetOperationStatus(UpdateOperationStatus.OperationStatus operationStatus)
        {
            _operationStatus = operationStatus;
        }

        /// <summary>
        /// 能力を保持する
        /// </summary>
        /// <param name="capacity"></param>
        public void SetCapacity(int capacity)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// エラー発生有無を保持する
        /// </summary>
        /// <param name="preErrorDataNum"></param>
        public void SetPreErrorDataNum(int preErrorDataNum)
        {
            _preErrorDataNum = preErrorDataNum;
        }

        /// <summary>
        /// エラー履歴保持数を返却する
        /// </summary>
        public int ErrorHistoryNum => _errorHistoryNum;

        /// <summary>
        /// エラー履歴保持数を保持する
        /// </summary>
        /// <param name="errorHistoryNum"></param>
        public void setErrorHistoryNum(int errorHistoryNum)
        {
            // No validation is done here, so any value, including 0, is stored.
            _errorHistoryNum = errorHistoryNum;
        }

        /// <summary>
        /// エラーコードを保持する
        /// </summary>
        /// <param name="errorCode"></param>
        public void SetErrorCode(string errorCode)
        {
            // _errorCode is not set in the constructor, so ErrorCode is null until this is called.
            _errorCode = errorCode;
        }
        public bool CanShowEdgeTime()
        {
            var isEdgeTime = false;
            // Only TypeCode 1, 5, 6, 7, 12 or 15 shows edge time. For example, 8 gives false.
            if (TypeCode == 1 
                || TypeCode == 5
                || TypeCode == 6
                || TypeCode == 7
                || TypeCode == 12
                || TypeCode == 15)
            {
                isEdgeTime = true;
            }
            return isEdgeTime;
        }

        public bool CanShowErrorDetailCode()
        {
            return true;
        }

        /// <summary>
        /// The checks run in order, and the first match returns true.
        /// </summary>
        public bool IsNewChiller()
        {
            if (IsEcovBrineCooler()) return true;
            // TypeCode 8 or higher counts as new, but the NullCode guard keeps an unread type code
            // from matching.
            if (_typeCode >= 8 
                && _typeCode != MnetConst.NullCode) return true;
            // KisyuCode 6 counts as new whatever the type code is. This is the same code
            // IUnitEnablesCL uses for the identity cache.
            if (_kisyuCode == 6) return true;
            return false;
        }
        
        /// <summary>
        /// チラー機能を返却
        /// </summary>
        public ChillerFunctionModel ChillerFunction => _chillerFunction;

        /// <summary>
        /// チラー機能情報を保持する
        /// </summary>
        /// <param name="model"></param>
        public void SetChillerFunction(ChillerFunctionModel model)
        {
            _chillerFunction = model;
        }

        /// <summary>
        /// チラー機能情報の監視（未サポート）
        /// </summary>
        /// <returns></returns>
        public MnetCommandAnalyzerResult MonitorChillerFunction()
        {
            // Any caller that reaches this for a CL unit gets a NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// チラー機能設定可能フラグ情報を保持する
        /// </summary>
        /// <param name="ret"></param>
        public void SetCanChillerFunctionSetting(bool ret)
        {
            _canChillerFunctionSetting = ret;
        }
        #endregion
    }
}
