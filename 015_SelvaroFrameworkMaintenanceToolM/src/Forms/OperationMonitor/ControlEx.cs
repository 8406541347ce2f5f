/*
 * Duplicates a control by creating a new instance of its runtime type and copying every writable
 * public property onto it, except ParentForm and WindowTarget.
 */
namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Forms.OperationMonitor {
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public static class ControlEx {
        public static T Clone<T>( this T ctrl ) where T : Control {
            var type = ctrl.GetType();
            // The runtime type must have a public parameterless constructor; otherwise
            // GetConstructor returns null and the Invoke call throws.
            T clonedControl = (T) type.GetConstructor( new System.Type[ 0 ] ).Invoke( null );

            foreach (PropertyInfo prop in type.GetProperties().Where( a => a.CanWrite )) {
                if (prop.Name != nameof( ContainerControl.ParentForm ) && prop.Name != nameof( Control.WindowTarget )) {
                    prop.SetValue( clonedControl, prop.GetValue( ctrl, null ), null );
                }
            }
            return clonedControl;
        }

    }
}
