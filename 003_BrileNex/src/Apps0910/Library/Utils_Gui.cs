using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace BrileNex.Apps0910.Library
{
	/// <summary>
	/// Common look and helpers of the screens: forms, buttons, tab pages, grids and notes.
	/// </summary>
	internal static class Utils_Gui
	{
		/// <summary>Logger for the warnings the screens write</summary>
		public static readonly ILog WARNLOGGER = LogManager.GetLogger("BrileNex.Gui.Warnings");

		private static readonly ToolTip sToolTip = new ToolTip();

		/// <summary>True under Mono, whose grids raise their events otherwise than .NET's</summary>
		public static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

		#region Forms, buttons & tab pages
		/// <summary>Back colour, and where given the icon and background image, of a form</summary>
		public static void SetFormProperties(Form pForm, Color pBackColor, Icon pIcon, Image pBackImage)
		{
			pForm.BackColor = pBackColor;
			if (pIcon != null)
				pForm.Icon = pIcon;
			if (pBackImage != null)
				pForm.BackgroundImage = pBackImage;
		}

		public static void SetFormProperties(Form pForm, Color pBackColor)
		{
			SetFormProperties(pForm, pBackColor, null, null);
		}

		/// <summary>Tool tip, look (visual style's back colour, else the colour given), image (by name) and cursor of a button</summary>
		public static void SetButtonProperties(Button pButton, string pToolTip, bool pUseVisualStyleBackColor, Color pBackColor,
			string pImageName, Cursor pCursor)
		{
			sToolTip.SetToolTip(pButton, pToolTip);
			pButton.BackColor = pBackColor;
			pButton.UseVisualStyleBackColor = pUseVisualStyleBackColor;
			pButton.Cursor = pCursor;
			Image lImage = UtilsApp.GetBitmap(pImageName);
			if (lImage != null)
			{
				pButton.Image = lImage;
				pButton.ImageAlign = ContentAlignment.MiddleLeft;
			}
		}

		/// <summary>Back colour and tool tip of tab pages</summary>
		public static void SetTabPgKlr(TabPage[] pPages, Color pBackColor, string pToolTip)
		{
			foreach (TabPage lPage in pPages)
			{
				lPage.BackColor = pBackColor;
				if (!String.IsNullOrEmpty(pToolTip))
					lPage.ToolTipText = pToolTip;
			}
		}

		public static void SetTabPgKlr(TabPage[] pPages, Color pBackColor)
		{
			SetTabPgKlr(pPages, pBackColor, "");
		}

		/// <summary>
		/// Shows every tab page once, so the controls on all of them are created and bound, and
		/// returns to the first.
		/// </summary>
		public static void CycleThroughTabPages(TabControl pTabControl)
		{
			for (int i = pTabControl.TabPages.Count - 1; i >= 0; i--)
				pTabControl.SelectedIndex = i;
		}
		#endregion

		#region Grids
		public static bool IsValidDgvColumnIndex(this DataGridView pDgv, int pIndex)
		{
			return pIndex >= 0 && pIndex < pDgv.Columns.Count;
		}

		public static bool IsValidDgvRowIndex(this DataGridView pDgv, int pIndex)
		{
			return pIndex >= 0 && pIndex < pDgv.Rows.Count;
		}

		/// <summary>
		/// When the cell being edited is in pColumn, its text box suggests (and with pAppend also
		/// completes) from pItems; in other columns it suggests nothing.
		/// </summary>
		public static void SetAutoCompleteItemsInTextBox(DataGridViewColumn[] pColumns,
			DataGridViewEditingControlShowingEventArgs e, string[] pItems, bool pAppend)
		{
			foreach (DataGridViewColumn lColumn in pColumns)
				SetAutoCompleteItemsInTextBox(lColumn, e, pItems, pAppend);
		}

		public static void SetAutoCompleteItemsInTextBox(DataGridViewColumn pColumn,
			DataGridViewEditingControlShowingEventArgs e, string[] pItems, bool pAppend)
		{
			TextBox lTbx = e.Control as TextBox;
			if (lTbx == null)
				return;
			DataGridView lDgv = pColumn.DataGridView;
			if (lDgv != null && lDgv.CurrentCell != null && lDgv.CurrentCell.OwningColumn == pColumn)
			{
				AutoCompleteStringCollection lSource = new AutoCompleteStringCollection();
				lSource.AddRange(pItems);
				lTbx.AutoCompleteCustomSource = lSource;
				lTbx.AutoCompleteSource = AutoCompleteSource.CustomSource;
				lTbx.AutoCompleteMode = pAppend ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.Suggest;
			}
			else if (sAutoCompleteOwner.ContainsKey(lTbx) && sAutoCompleteOwner[lTbx] == pColumn)
			{
				// the grid reuses its editing text box between columns: drop the list set for pColumn
				lTbx.AutoCompleteMode = AutoCompleteMode.None;
				sAutoCompleteOwner.Remove(lTbx);
				return;
			}
			else
			{
				return;
			}
			sAutoCompleteOwner[lTbx] = pColumn;
		}

		private static readonly System.Collections.Generic.Dictionary<TextBox, DataGridViewColumn> sAutoCompleteOwner =
			new System.Collections.Generic.Dictionary<TextBox, DataGridViewColumn>();

		/// <summary>
		/// Mono's grid adds pList's new item as soon as its new row is entered, removing that row while it
		/// is still the current one, and then keeps the item as its new row: the next cell committed or
		/// left there moves on to yet another new row and cancels the item typed, and the client ends.
		/// Under Mono the grid here steps off its new row before Mono removes it, and the item added becomes
		/// a row of its own with the new row below it, as .NET shows a new row once typed into (a row left
		/// untyped stays as an empty item, which the screens drop at save). Call it once pList is bound
		/// (again for each new list bound to the grid: only the list bound is served).
		/// </summary>
		public static void KeepDgvNewRow<T>(DataGridView pDgv, System.ComponentModel.BindingList<T> pList)
		{
			if (!OnMono)
				return;
			bool lEnding = false;
			int lColumn = 0; // the column entered on the new row
			Action<bool> lAllowNew = delegate(bool pAllow)
			{
				pList.RaiseListChangedEvents = false; // AllowNew resets the grid otherwise
				pList.AllowNew = pAllow;
				pList.RaiseListChangedEvents = true;
			};
			pDgv.UserAddedRow += delegate
			{
				if (pDgv.DataSource != pList)
					return;
				pDgv.BindingContext[pList].EndCurrentEdit();
				lEnding = true;
				pDgv.CancelEdit(); // ends Mono's new-row edit: a new row comes below, and the grid moves to it
				lEnding = false;
				lAllowNew(true);
				// back to the column entered, where Mono leaves the first cell (the grid had no rows)
				if (pDgv.CurrentCell != null && pDgv.CurrentCell.ColumnIndex != lColumn)
					pDgv.CurrentCell = pDgv[lColumn, pDgv.CurrentCell.RowIndex];
			};
			pDgv.RowEnter += delegate(object pSender, DataGridViewCellEventArgs e)
			{
				if (pDgv.DataSource != pList || e.RowIndex != pDgv.NewRowIndex || pDgv.Rows[e.RowIndex].DataBoundItem != null)
					return;
				if (lEnding)
					lAllowNew(false); // that move adds no item, and goes back to the row added
				else
					lColumn = e.ColumnIndex;
				pDgv.CurrentCell = (pList.Count == 0) ? null : pDgv[e.ColumnIndex, pList.Count - 1];
			};
		}

		/// <summary>
		/// Mono's grid deletes its selected rows on the Delete key without raising UserDeletingRow and
		/// UserDeletedRow, with which the screens ask before a row goes and count it as a change. Under
		/// Mono the client raises them for every grid, as .NET does; called once at the client's start.
		/// </summary>
		public static void RaiseDgvDeleteEventsOnMono()
		{
			if (OnMono && !sDeleteKeyFilterAdded)
			{
				sDeleteKeyFilterAdded = true;
				Application.AddMessageFilter(new DgvDeleteKey());
			}
		}

		private static bool sDeleteKeyFilterAdded = false;

		private class DgvDeleteKey : IMessageFilter
		{
			private const int WM_KEYDOWN = 0x100;

			public bool PreFilterMessage(ref Message m)
			{
				DataGridView lDgv = (m.Msg == WM_KEYDOWN && (Keys)m.WParam.ToInt32() == Keys.Delete) ? Control.FromHandle(m.HWnd) as DataGridView : null;
				if (lDgv == null || !lDgv.AllowUserToDeleteRows || lDgv.IsCurrentCellInEditMode)
					return false;
				System.Collections.Generic.List<DataGridViewRow> lRows = new System.Collections.Generic.List<DataGridViewRow>();
				foreach (DataGridViewRow lRow in lDgv.SelectedRows)
				{
					if (lRow.IsNewRow)
						continue;
					DataGridViewRowCancelEventArgs e = new DataGridViewRowCancelEventArgs(lRow);
					Raise(lDgv, "OnUserDeletingRow", e);
					if (e.Cancel)
						return true;	// the key goes no further: no row is deleted
					lRows.Add(lRow);
				}
				lDgv.BeginInvoke((MethodInvoker)delegate
				{
					foreach (DataGridViewRow lRow in lRows)
						Raise(lDgv, "OnUserDeletedRow", new DataGridViewRowEventArgs(lRow));
				});
				return false;
			}

			private static void Raise(DataGridView pDgv, string pOn, EventArgs pArgs)
			{
				typeof(DataGridView).GetMethod(pOn, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pDgv, new object[] { pArgs });
			}
		}

		/// <summary>
		/// Under Mono a grid raises CellValidated, and CellValueChanged for a typed value, while it
		/// still commits the edit: CellValidated before the value reaches the row, and a list reset
		/// in either re-enters the commit until the stack overflows. There pHandler (given for one
		/// of them) runs on CellEndEdit, once the value is in the row; a reset it asks for through
		/// ResetDgvBindings follows when the grid is done with the key or click that ended the edit.
		/// </summary>
		public static void HandleAfterCommitOnMono(DataGridView pDgv, DataGridViewCellEventHandler pHandler)
		{
			if (!OnMono)
				return;
			pDgv.CellValidated -= pHandler;
			pDgv.CellValueChanged -= pHandler;
			pDgv.CellEndEdit += delegate(object pSender, DataGridViewCellEventArgs e)
			{
				sEndingEdit = pDgv;
				try { pHandler(pSender, e); }
				finally { sEndingEdit = null; }
			};
		}

		private static DataGridView sEndingEdit = null;

		/// <summary>
		/// Runs pChange, which adds rows to a grid's bound list or resets it (e.g. its BindingList's
		/// ResetBindings once rows were added to or taken from the list behind it). Mono moves the
		/// grid to the list's position before it reads the rows again: onto its new-entry row, which
		/// adds an entry, or past the rows ("y" out of range); and it leaves the first cell current.
		/// There the grid goes without its new-entry row meanwhile and keeps its current cell.
		/// </summary>
		public static void ResetDgvBindings(DataGridView pDgv, Action pChange)
		{
			if (!OnMono)
			{
				pChange();
				return;
			}
			if (sEndingEdit == pDgv)
			{
				pDgv.BeginInvoke((MethodInvoker)delegate { if (!pDgv.IsDisposed) ResetDgvBindings(pDgv, pChange); });
				return;
			}
			Point lCell = pDgv.CurrentCellAddress;
			bool lAddRows = pDgv.AllowUserToAddRows;
			if (lAddRows)
				pDgv.AllowUserToAddRows = false;
			pChange();
			if (lAddRows)
				pDgv.AllowUserToAddRows = true;
			if (lCell.Y >= 0 && lCell.Y < pDgv.RowCount && lCell.Y != pDgv.NewRowIndex && pDgv.Columns[lCell.X].Visible)
				pDgv.CurrentCell = pDgv[lCell.X, lCell.Y];
		}
		#endregion

		#region Notes & messages
		/// <summary>The note text with the selected annexure note added as a new line</summary>
		public static string AddAnexNotes(TextBox pNote, ListBox pNotesList)
		{
			string lText = pNote.Text;
			if (pNotesList.SelectedItem == null)
				return lText;
			string lAdd = pNotesList.GetItemText(pNotesList.SelectedItem);
			return (lText.Trim().Length == 0) ? lAdd : lText.TrimEnd() + "\r\n" + lAdd;
		}

		/// <summary>Tells the user an entry is wrong</summary>
		public static void WrongMssg(string pMessage)
		{
			MessageBox.Show(pMessage, Messages.Gui_HdgValidationError, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		#endregion
	}
}
