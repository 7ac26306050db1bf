using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and the tests share the install folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketDice.Tests
{
	/// <summary>
	/// Reaches the forms' private controls and clicks controls as the mouse would.
	/// </summary>
	static class FormAccess
	{
		public static T Field<T>(object owner, string name) {
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static void Click(Control control) {
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Data shows a blocking message box when the install folder is missing; MONO_IOMAP=all
		/// maps it to /Program Files/PocketDice.
		/// </summary>
		public static void EnsureInstallFolder() {
			Directory.CreateDirectory(@"\Program Files\PocketDice");
		}
	}
}
