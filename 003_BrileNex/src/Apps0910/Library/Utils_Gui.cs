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

		#region Mono
		/// <summary>True when the program runs under Mono, whose grids raise their events in
		/// another order than .NET's (the screens mend that only where this is true)</summary>
		public static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;
		#endregion
	}
}
