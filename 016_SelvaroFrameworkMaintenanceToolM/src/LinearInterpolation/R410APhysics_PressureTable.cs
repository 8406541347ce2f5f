/*
 * Subclasses of LerpConvertTable that return built-in numbers from the LabelX and Value getters
 * instead of loading a CSV. Each Value is a single row whose entries pair by position with LabelX:
 * 16 entries in the first class and 10 in each of the other two. LabelY is not overridden, so it
 * stays null unless it is set. Every get builds a new array, so changing a returned array leaves
 * the table unchanged.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary.LinearInterpolation
{
    /// <summary>
    /// GetValue(x, 0) returns the entry for LabelX[x]; for example, GetValue(0, 0) gives
    /// 0.20000000000003299 for a label of about -37.07.
    /// </summary>
    public class R410APhysics_PressureTable : LerpConvertTable
    {
        /// <summary>
        /// X方向のスケール。
        /// </summary>
        public override double[] LabelX
        {
            get
            {
                // Sixteen labels rising in equal steps of about 7.1965, from about -37.07 to about
                // 70.87.
                return new double[] { -37.0737349931426, -29.8772646868791, -22.6807943806156, -15.4843240743522, -8.2878537680886899, -1.09138346182522, 6.1050868444382498, 13.3015571507017, 20.498027456965201, 27.6944977632287, 34.8909680694921, 42.0874383757556, 49.283908682019098, 56.480378988282598, 63.676849294546, 70.873319600809503 };
            }
        }

        public override double[,] Value
        {
            get
            {
                {
                    // There is only row 0, so GetValueRow(0) returns all 16 entries and
                    // GetValueCol(i) returns a one-element array.
                    return new double[,]
                    {
                        {
                            0.20000000000003299,
                            0.27166483521266101,
                            0.36178214688976902,
                            0.47329784522175101,
                            0.609337891703782,
                            0.77320469362745005,
                            0.96838028348040005,
                            1.1985368992350499,
                            1.4675568860417699,
                            1.77956872067417,
                            2.1390144974622098,
                            2.5507769326807599,
                            3.02041445804061,
                            3.5545925597747199,
                            4.16190097222171,
                            4.8540266252422199
                        }
                    };
                }
            }
        }
    }
    public class NturLerpConvertTable : LerpConvertTable
    {
        /// <summary>
        /// X方向のスケール。
        /// </summary>
        public override double[] LabelX
        {
            // Ten increasing but unevenly spaced labels, from 0 to 0.99.
            get
            {
                { return new double[] { 0, 0.18, 0.33, 0.5, 0.63, 0.78, 0.86, 0.93, 0.97, 0.99 }; }
            }
        }

        public override double[,] Value
        {
            get
            {
                {
                    // For example, GetValue(4, 0) returns 1, which pairs with LabelX[4] = 0.63.
                    return new double[,]
                    {
                        {
                            0, 0.2, 0.4, 0.7, 1, 1.5, 2, 2.7, 3.5, 4.5
                        }
                    };
                }
            }
        }
    }
    public class NturLerpConvertTable_AG : LerpConvertTable
    {
        /// <summary>
        /// X方向のスケール。
        /// </summary>
        public override double[] LabelX
        {
            // Ten evenly spaced labels from 0 to 4.5 in steps of 0.5.
            get
            {
                { return new double[] { 0, 0.5, 1, 1.5, 2, 2.5, 3, 3.5, 4, 4.5 }; }
            }
        }

        public override double[,] Value
        {
            get
            {
                {
                    // For example, GetValue(3, 0) returns 0.92, which pairs with LabelX[3] = 1.5.
                    return new double[,]
                    {
                        {
                            0, 0.41, 0.69, 0.92, 1.1, 1.25,
                            1.39, 1.5, 1.61, 1.7
                        }
                    };
                }
            }
        }
    }
}
