/*
 * Declares an internal enum with five members, explicitly numbered zero through four in order.
 */
namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    internal enum SKType
    {
        MainteToolNetLibraryCreate = 0,

        MnConverterConnect = 1,

        G50Connect = 2,

        DataStorageConnect = 3,

        DatabaseAccess = 4,
    }
}
