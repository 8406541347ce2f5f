using System;

namespace Selvaro.MainteToolNetCommon
{
    /// <summary>
    /// Marks a model whose Clone returns a copy sharing no mutable state with the original.
    /// </summary>
    public interface IDeepCloneable : ICloneable
    {
    }

    public static class MNConverter
    {
        /// <summary>Start of the connect status recorded after a download through the MN converter.</summary>
        public const string DeviceModel = "MN-LTEConverter-";
    }
}
