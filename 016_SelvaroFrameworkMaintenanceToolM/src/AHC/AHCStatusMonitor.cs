/*
 * Value holders for AHC status reads: port bits, analog output values, remote I/O values and
 * environmental measurements. Each one is filled through its constructor and exposes get-only
 * properties, so a value cannot change once it has been parsed. The remote I/O and environmental
 * models keep the reply's data operands as a raw string rather than a number.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.AHC
{
    /// <summary>
    /// AHCの状態モニタ値
    /// </summary>
    public class AHCStatusMonitor
    {
        /// <summary>ポート状態値</summary>
        public class AHCPortStatusValueModel
        {
            /// <summary>
            /// One entry per port. The port number is kept with its bit so entries stay
            /// identifiable outside list order.
            /// </summary>
            public AHCPortStatusValueModel(int portNo, int value)
            {
                PortNo = portNo;
                Value = value;
            }

            public int PortNo { get; }
            /// <summary>ポートのビット値(0/1)</summary>
            public int Value { get; }
        }

        /// <summary>アナログ出力状態値</summary>
        public class AHCOutputAnalogStatusValueModel
        {
            public AHCOutputAnalogStatusValueModel(int value)
            {
                Value = value;
            }

            public int Value { get; }
        }

        /// <summary>リモートIO状態値</summary>
        public class AHCRemoteIOStatusValueModel
        {
            /// <summary>
            /// OPValue is stored exactly as received, and any conversion into a number is left to
            /// whoever displays it.
            /// </summary>
            public AHCRemoteIOStatusValueModel(int remoteIONo, string opValue)
            {
                RemoteIONo = remoteIONo;
                OPValue = opValue;
            }

            public int RemoteIONo { get; }
            /// <summary>応答のデータ部(OP4とOP5)</summary>
            public string OPValue { get; }
        }

        /// <summary>環境計測値</summary>
        public class AHCEnvironmentalMeasurementValueModel
        {
            /// <summary>
            /// The channel number, the raw data operands and DataType are stored unchanged.
            /// </summary>
            public AHCEnvironmentalMeasurementValueModel(int channelNo, string opValue, int dataType)
            {
                ChannelNo = channelNo;
                OPValue = opValue;
                DataType = dataType;
            }

            public int ChannelNo { get; }
            /// <summary>応答のデータ部(OP4とOP5)</summary>
            public string OPValue { get; }
            public int DataType { get; }
        }
    }
}
