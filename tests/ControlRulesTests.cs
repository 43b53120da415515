/*
 * Builds ServerControl instances directly, with no main form, and checks three of its rules: the
 * status text and image that ModifyItemStatus gives one listener row, when InsertNodesInTheTree
 * empties the log tree, and when RemoveSelected turns the Remove button off. Each test makes its
 * own control.
 */
using System.Windows.Forms;
using ProxyServerControl;
using Xunit;

namespace Belridex.Tests
{
	/// <summary>
	/// Rules of the server control that the Proxy Server job rests on.
	/// </summary>
	public class ControlRulesTests
	{
		private static ServerControl WithListeners(int count)
		{
			ServerControl server = new ServerControl();
			for(int i = 0; i < count; i++)
				server.AddListItem(new ListViewItem(new string[] {"L" + i, "8080", "HTTP", "None", "Stopped"}, 12));
			return server;
		}

		[Theory]
		[InlineData(true, "Listening", 11)]
		[InlineData(false, "Stopped", 12)]
		public void ModifyItemStatus_SetsStatusTextAndImage(bool listening, string text, int image)
		{
			ServerControl server = WithListeners(2);
			// The opposite state is set first, so the assertions show the second call changed row
			// 1 rather than the row keeping its starting Stopped.
			server.ModifyItemStatus(!listening, 1);
			server.ModifyItemStatus(listening, 1);
			Assert.Equal(text, server.lsvListeners.Items[1].SubItems[4].Text);
			Assert.Equal(image, server.lsvListeners.Items[1].ImageIndex);
			Assert.Equal("Stopped", server.lsvListeners.Items[0].SubItems[4].Text);
		}

		[Theory]
		[InlineData(9, 11)]
		[InlineData(10, 2)]
		public void InsertNodesInTheTree_EmptiesLogAtTenNodes(int held, int expected)
		{
			ServerControl server = new ServerControl();
			for(int i = 0; i < held; i++)
				server.trvLog.Nodes.Add("old " + i);
			// With nine nodes held, the two new ones are added and the count is 11. With ten, the
			// old nodes go first and the count is 2. In both cases new 2 ends last.
			server.InsertNodesInTheTree(new TreeNode[] {new TreeNode("new 1"), new TreeNode("new 2")});
			Assert.Equal(expected, server.trvLog.Nodes.Count);
			Assert.Equal("new 2", server.trvLog.Nodes[expected - 1].Text);
		}

		[Theory]
		[InlineData(1, false)]
		[InlineData(2, true)]
		public void RemoveSelected_TurnsRemoveOffWhenListEmpties(int count, bool stillEnabled)
		{
			ServerControl server = WithListeners(count);
			server.CreateControl();
			// Turned on by hand so the assertion can see RemoveSelected turn it off: removing from
			// one row leaves none and disables it, while two rows leave one and keep it on.
			server.tlbtnRemove.Enabled = true;
			server.lsvListeners.Items[0].Selected = true;
			server.RemoveSelected();
			Assert.Equal(count - 1, server.lsvListeners.Items.Count);
			Assert.Equal(stillEnabled, server.tlbtnRemove.Enabled);
		}
	}
}
