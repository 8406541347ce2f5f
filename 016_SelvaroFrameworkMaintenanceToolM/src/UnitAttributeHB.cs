/*
 * HVRF base unit. Capacity holds MnetConst.NullCode until SetCapacity stores a value,
 * IsHbcVertical always returns false, and the constructor defers to the UnitAttribute base.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// HVRF V型ベース（HB）の機種属性
    /// </summary>
    public class UnitAttributeHB : UnitAttribute
    {
        /// <summary>
        /// The factory also builds this class for the HU code, so those units report "HB" here as
        /// well.
        /// </summary>
        public override string AttributeName => nameof(AttributeCodes.HB);

        /// <summary>容量（監視するまでは無効値）</summary>
        public int Capacity { get; private set; } = MnetConst.NullCode;

        public UnitAttributeHB(int adr, MainteToolNetLibrary mtNetPackage)
            : base(adr, mtNetPackage)
        {
        }

        public void SetCapacity(int capacity)
        {
            Capacity = capacity;
        }

        /// <summary>
        /// 縦型HBCか。縦型の機種一覧はツリーに無いので、どの機種も縦型としない。
        /// </summary>
        public bool IsHbcVertical()
        {
            return false;
        }
    }
}
