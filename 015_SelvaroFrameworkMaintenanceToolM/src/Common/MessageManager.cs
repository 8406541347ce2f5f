using System.Resources;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Common
{
    /// <summary>
    /// Texts of the screens' messages, looked up by MessageCode in the resources of this type.
    /// </summary>
    public static class MessageManager
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// Resources holding one text per MessageCode name.
        /// </summary>
        public static ResourceManager Resource
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager(typeof(MessageManager));
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Text of the code, with args put into its placeholders.
        /// </summary>
        public static string GetMessage(MessageCode code, params object[] args)
        {
            return string.Format(Resource.GetString(System.Enum.GetName(typeof(MessageCode), code)), args);
        }

        /// <summary>
        /// Names of the screens that show messages of their own.
        /// </summary>
        public static class FormNameConstants
        {
            public const string RCInHandOperationProhibitionForm = "RCInHandOperationProhibitionForm";
        }

        /// <summary>
        /// Message codes; each name is the key of its text.
        /// </summary>
        public enum MessageCode
        {
            M00101,
            M00136,
            M00137,
            M00201,
            M00202,
            M00203,
            M00204,
            M00205,
            M00206,
            M00207,
            M00208,
            M00209,
            M00210,
            M00211,
            M00212,
            M00213,
            M00214,
            M00215,
            M00217,
            M00218,
            M00219,
            M00220,
            M00301,
            M00302,
            M00303,
            M00501,
            M00502,
            M00503,
            M00504,
            M00505,
            M00506,
            M00507,
            M00508,
            M00509,
            M00606,
            M00607,
            M00608,
            M00610,
            M00611,
            M00612,
            M00613,
            M00614,
            M00802,
            M00901,
            M00902,
            M00903,
            M00904,
            M00905,
            M00906,
            M01212,
            M01301,
            M01302,
            M01303,
            M01304,
            M01305,
            M01306,
            M01312,
            M01316,
            M01317,
            M01401,
            M01402,
            M01403,
            M01404,
            M01405,
            M01406,
            M01407,
            M01408,
            M01502,
            M01503,
            M01504,
            M01505,
            M01506,
            M01507,
            M01511,
            M01512,
            M01513,
            M01514,
            M01515,
            M01516,
            M01517,
            M01518,
            M01519,
            M01520,
            M01521,
            M01522,
            M01523,
            M01524,
            M01525,
            M01526,
            M01527,
            M01528,
            M01531,
            M01532,
            M01535,
            M01603,
            M01604,
            M01605,
            M01606,
            M01607,
            M01608,
            M01609,
            M01610,
            M01611,
            M01612,
            M01613,
            M01703,
            M01704,
            M01901,
            M01902,
            M01903,
            M01904,
            M01905,
            M02101,
            M02201,
            M02202,
            M02203,
            M02204,
            M02205,
            M02206,
            M02207,
            M02208,
            M02209,
            M02210,
            M02211,
            M02212,
            M02213,
            M02214,
            M02215,
            M02216,
            M02217,
            M02218,
            M02219,
            M02220,
            M02221,
            M02222,
            M02223,
            M02224,
            M02225,
            M02226,
            M02227,
            M02228,
            M02229,
            M02230,
            M02231,
            M02232,
            M02233,
            M02234,
            M02235,
            M02236,
            M02237,
            M02238,
            M02239,
            M02240,
            M02241,
            M02242,
            M02243,
            M02244,
            M02245,
            M02246,
            M02247,
            M02248,
            M02249,
            M02250,
            M02251,
            M02252,
            M02253,
            M02254,
            M02255,
            M02256,
            M02257,
            M02258,
            M02259,
            M02260,
            M02270,
            M02271,
            M02301,
            M02302,
        }
    }
}
