/*
 * A small dialog that shows a caption and a progress bar, both set together through SetProgress.
 */
using System.Windows.Forms;

namespace AlleVel.Common
{
	public partial class ProgressForm : Form
	{
		public ProgressForm()
		{
			InitializeComponent();
		}

		public void SetProgress(string current, int percent)
		{
			lblCurrent.Text = current;
			// ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum..Maximum,
			// which is 0 to 100 here since the designer leaves them unset.
			progressBar.Value = percent;
		}
	}
}
