/*
 * Ensures TextChanged subscribers are called each time OnTextChanged runs. The constructor
 * subscribes a marker handler and finds, by reflection, the key Control uses to store TextChanged
 * handlers. OnTextChanged clears the marker flag, calls the base, and invokes the stored handlers
 * itself if the marker did not fire.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Selvaro.Framework.MaintenanceTool.MaintenanceToolNet.Controls
{
	internal class ComboBox2 : System.Windows.Forms.ComboBox
	{
		private bool fLastTextChangedCommitted = false;
		private object EventTextChanged;

		public ComboBox2()
		{
			// Subscribing before the lookup lets the fallback search identify the key by finding
			// this handler in the Events list.
			this.TextChanged += new System.EventHandler(this.TextChangedCommitedRoutine);

			FieldInfo field = typeof(System.Windows.Forms.Control).GetField("EventTextChanged", BindingFlags.Static | BindingFlags.GetField | BindingFlags.NonPublic);
			if (field == null)
			{
				field = this.FindTextChangedKeyField();
			}

			this.EventTextChanged = field.GetValue(this);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			this.fLastTextChangedCommitted = false;
			base.OnTextChanged(e);

			// A flag that is still false means base.OnTextChanged did not invoke the handler list,
			// so the stored handlers are invoked here.
			if (! this.fLastTextChangedCommitted )
			{
				EventHandler textChanged = this.Events[this.EventTextChanged] as EventHandler;

				if (textChanged != null) 
				{
					textChanged(this, e);
				}
			}
		}

		private FieldInfo FindTextChangedKeyField()
		{
			foreach (FieldInfo candidate in typeof(System.Windows.Forms.Control).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
			{
				object key = candidate.GetValue(null);
				Delegate handlers = key != null ? this.Events[key] : null;
				if (handlers != null && Array.Exists(handlers.GetInvocationList(), h => h.Target == this && h.Method.Name == "TextChangedCommitedRoutine"))
				{
					return candidate;
				}
			}
			return null;
		}

		private void TextChangedCommitedRoutine(object sender, System.EventArgs e)
		{
			this.fLastTextChangedCommitted = true;
		}
	}
}
