namespace Mt32Legacy
{
    using System.Runtime.InteropServices;

    // Coclass interfaces: each carries the Guid of the coclass's default interface and names the
    // class that `new` on the interface creates.
    [ComImport, Guid("90A38399-2CCC-4E40-A03D-1585BBB00DA6"), CoClass(typeof(Mt32LegacyIFClass))]
    public interface Mt32LegacyIF : _Mt32LegacyIF, __Mt32LegacyIF_Event { }

    [ComImport, Guid("B3225252-AEBD-489C-BF83-3F2BE6EE4292"), CoClass(typeof(Mt32BridgeClass))]
    public interface Mt32Bridge : _Mt32Bridge { }

    [ComImport, Guid("7F70BEF8-6F9F-4A6D-91B9-F9F29F959624"), CoClass(typeof(clsMonitorManagerClass))]
    public interface clsMonitorManager : _clsMonitorManager { }

    [ComImport, Guid("DA9C5F4C-E379-4E24-92E2-E0594B1513C1"), CoClass(typeof(clsMonitorServerClass))]
    public interface clsMonitorServer : _clsMonitorServer, __clsMonitorServer_Event { }

    [ComImport, Guid("A63D5B87-1B89-41F8-85CE-8DBDDA27BDA6"), CoClass(typeof(clsExeManagerClass))]
    public interface clsExeManager : _clsExeManager { }

    // Event interfaces of the two event sources. They declare no members: the event providers
    // implement them with plain add_/remove_ methods, and the COM classes add none.
    [ComEventInterface(typeof(__Mt32LegacyIF), typeof(__Mt32LegacyIF_EventProvider)), ComVisible(false)]
    public interface __Mt32LegacyIF_Event { }

    [ComEventInterface(typeof(__clsMonitorServer), typeof(__clsMonitorServer_EventProvider)), ComVisible(false)]
    public interface __clsMonitorServer_Event { }
}
