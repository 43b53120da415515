using System;
using System.Windows.Forms;

namespace Belridex
{
	/// <summary>
	/// A ListView whose selected items can be dragged onto
	/// another ListViewEx. The form's own ItemDrag and DragDrop handlers still run.
	/// </summary>
	public class ListViewEx : System.Windows.Forms.ListView
	{
		public ListViewEx()
		{
			this.AllowDrop = true;
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			DoDragDrop(this.SelectedItems, DragDropEffects.Move);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			Accept(e);
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			Accept(e);
		}

		// the selected items of a list are taken as a move
		private void Accept(DragEventArgs e)
		{
			if(e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
				e.Effect = DragDropEffects.Move;
		}
	}
}
