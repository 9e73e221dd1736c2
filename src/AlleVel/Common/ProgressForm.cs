using System.Threading;
using System.Windows.Forms;

namespace AlleVel.Common
{
	public partial class ProgressForm : Form
	{
		// the form's own thread, reachable before the dialog is shown and after it is closed
		SynchronizationContext formThread;

		public ProgressForm()
		{
			InitializeComponent();
			formThread = SynchronizationContext.Current;
		}

		// called by the upload's thread
		public void SetProgress(string current, int percent)
		{
			formThread.Post(delegate
			{
				lblCurrent.Text = current;
				progressBar.Value = percent;
			}, null);
		}
	}
}
