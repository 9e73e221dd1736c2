/*
 * xUnit tests that drive MainForm through its private controls, fetched by reflection, checking
 * the title, the domain tooltip, and how checked tables move into the domain list. Parallel runs
 * are switched off for the whole assembly because the upload tests change process-wide state such
 * as the SIMPLEDB_DIR variable and the thread's synchronization context.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SqlToSdb.Tests
{
	public class MainFormTests
	{
		static T Get<T>(MainForm form, string name)
		{
			// GetField gives null when no private instance field has that name, so a renamed
			// control fails here with NullReferenceException.
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		[Fact]
		public void StartShowsVersionAndUploadListTooltip()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				Assert.EndsWith(" v1.0", form.Text);
				Assert.Equal(Resources.Resource1.DomainTooltip, Get<ToolTip>(form, "toolTipDomain").GetToolTip(Get<ListBox>(form, "lbDomains")));
			}
		}

		[Fact]
		public void SelectAllDeselectAllAndArrowMoveCheckedTables()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				CheckedListBox tables = Get<CheckedListBox>(form, "clbTables");
				ListBox domains = Get<ListBox>(form, "lbDomains");
				tables.Items.AddRange(new object[] { "[dbo].[A]", "[dbo].[B]" });

				Get<Button>(form, "btnSelectAll").PerformClick();
				Get<Button>(form, "btnArrow").PerformClick();
				Assert.Equal(new[] { "[dbo].[A]", "[dbo].[B]" }, domains.Items.Cast<string>());

				Get<Button>(form, "btnDeselectAll").PerformClick();
				Assert.Empty(tables.CheckedItems);
				// With only B checked, the second arrow leaves the list holding B alone, so the
				// arrow replaces the domain list rather than appending to it.
				tables.SetItemChecked(1, true);
				Get<Button>(form, "btnArrow").PerformClick();
				Assert.Equal(new[] { "[dbo].[B]" }, domains.Items.Cast<string>());
			}
		}
	}
}
