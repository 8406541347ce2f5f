/*
 * Names four attribute kinds with consecutive numeric codes zero through three.
 */
namespace Selvaro.Framework.TG_2000.Xml
{
    public enum FunctionControlAttr
    {
        Index = 0x00,
        Status = 0x01,
        TimeLimit = 0x02,
        Option = 0x03,
    }
}
