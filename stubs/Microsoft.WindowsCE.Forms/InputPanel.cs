// Stand-in for Microsoft.WindowsCE.Forms' InputPanel, the Windows CE soft keyboard, which is not
// on this host. It keeps only whether it is shown.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel : Component
	{
		public InputPanel(IContainer container)
		{
			container.Add(this);
		}

		public bool Enabled { get; set; }
	}
}
