// Stand-in for the handheld's on-screen keyboard (Microsoft.WindowsCE.Forms.InputPanel): a desktop has a real keyboard, so this only keeps the flag.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		private bool _enabled = false;

		public bool Enabled {
			get {
				return _enabled;
			}
			set {
				_enabled = value;
			}
		}
	}
}
