/*
 * Lets the user pick an I/O device or a system function for a macro action and hands the choice
 * back to the owning ComActDefineForm. The owner starts it with ComActPalette_InitDsp (I/O screens
 * 0 to 3) or ComActPalette_LinkInitDsp (function screen 4). iDspScreen selects both the source
 * table in CDataBase and the owner slots used; MacroIoDspBuff and FuncDspBuff are filled from
 * those sources before their grids are drawn from them. Choosing an action calls one of the
 * owner's ...ActionSet methods and closes the form. Saving descriptions rewrites
 * CDataBase.MacroDefData[iEditMacroNmb3] and copies it back into the owner's PlcInDev and
 * PlcOutDev arrays. bEdit and a 500 ms timer decide whether closing asks first and keep the
 * window's minimized state in step with a shared flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
	public partial class MacroPaletterForm : Form
	{
		/// <summary>
		/// Sets up both grids. In the I/O grid only column 1, the description, is editable. The
		/// function grid is wholly read-only. Neither grid sorts, adds rows or allows resizing, so
		/// row indexes always match buffer indexes.
		/// </summary>
		private void McroIoGridInit()
		{
			DataGridViewTextBoxColumn noColumn = new DataGridViewTextBoxColumn();
			noColumn.HeaderText = "No.";
			DataGridViewTextBoxColumn explanColumn = new DataGridViewTextBoxColumn();
			explanColumn.HeaderText = "説明";
			MacroIoDataGridViewEx.Columns.Add(noColumn);
			MacroIoDataGridViewEx.Columns.Add(explanColumn);
			MacroIoDataGridViewEx.RowHeadersVisible = false;
			MacroIoDataGridViewEx.Columns[0].Width = 70;
			MacroIoDataGridViewEx.Columns[1].Width = 170;
			MacroIoDataGridViewEx.Width = 240;
			// The row template height is 21, so this gives a grid 231 pixels tall.
			MacroIoDataGridViewEx.Height = MacroIoDataGridViewEx.RowTemplate.Height * 11;
			MacroIoDataGridViewEx.AllowUserToAddRows = false;
			MacroIoDataGridViewEx.AllowUserToResizeColumns = false;
			MacroIoDataGridViewEx.AllowUserToResizeRows = false;
			MacroIoDataGridViewEx.MultiSelect = false;
			MacroIoDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			foreach (DataGridViewColumn column in MacroIoDataGridViewEx.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			MacroIoDataGridViewEx.Columns[0].ReadOnly = true;
			MacroIoDataGridViewEx.Columns[1].ReadOnly = false;
			MacroIoDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
			MacroIoDataGridViewEx.CurrentCell = null;

			DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
			nameColumn.HeaderText = "名称";
			DataGridViewTextBoxColumn funcExplanColumn = new DataGridViewTextBoxColumn();
			funcExplanColumn.HeaderText = "説明";
			DataGridViewImageColumn symbolColumn = new DataGridViewImageColumn();
			symbolColumn.HeaderText = "記号";
			symbolColumn.ValuesAreIcons = false;
			symbolColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
			symbolColumn.Description = "記号";
			symbolColumn.Name = "記号";
			// A null NullValue makes an image cell with no value draw nothing, rather than the
			// grid's default placeholder image.
			symbolColumn.DefaultCellStyle.NullValue = null;
			SystemDataGridViewEx2.Columns.Add(nameColumn);
			SystemDataGridViewEx2.Columns.Add(funcExplanColumn);
			SystemDataGridViewEx2.Columns.Add(symbolColumn);
			SystemDataGridViewEx2.RowHeadersVisible = false;
			SystemDataGridViewEx2.Columns[0].Width = 190;
			SystemDataGridViewEx2.Columns[1].Width = 346;
			SystemDataGridViewEx2.Columns[2].Width = 50;
			SystemDataGridViewEx2.Width = 586;
			// The row template height is 21, so this gives a grid 336 pixels tall.
			SystemDataGridViewEx2.Height = SystemDataGridViewEx2.RowTemplate.Height * 16;
			SystemDataGridViewEx2.AllowUserToAddRows = false;
			SystemDataGridViewEx2.AllowUserToResizeColumns = false;
			SystemDataGridViewEx2.AllowUserToResizeRows = false;
			SystemDataGridViewEx2.MultiSelect = false;
			SystemDataGridViewEx2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			foreach (DataGridViewColumn column in SystemDataGridViewEx2.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			SystemDataGridViewEx2.ReadOnly = true;
			SystemDataGridViewEx2.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
			SystemDataGridViewEx2.CurrentCell = null;
		}

		/// <summary>
		/// Fills the ten display slots from the static definition table of the current screen.
		/// Screen 0 reads digital inputs and screen 1 digital outputs. Screen 2 reads analog
		/// inputs. Any other value reads analog outputs. Descriptions come from the owner's slots:
		/// indexes 0 to 9 for the bit screens and 10 to 19 for the data screens.
		/// </summary>
		private void MacroIoDspBufSet()
		{
			if (iDspScreen == 0)
			{
				for (int i = 0; i < 10; i++)
				{
					MacroIoDspBuff[i].strDgDevNmb = CDataBase.McDgtIn_Def[i].strDgDevNmb;
					MacroIoDspBuff[i].strDigitalName = CDataBase.McDgtIn_Def[i].strDigitalName;
					MacroIoDspBuff[i].iImgNmb = CDataBase.McDgtIn_Def[i].iImgNmb;
					MacroIoDspBuff[i].sDevKnd = CDataBase.McDgtIn_Def[i].sDevKnd;
					MacroIoDspBuff[i].iDevNmb = CDataBase.McDgtIn_Def[i].iDevNmb;
					MacroIoDspBuff[i].strProperty = ComActDefPalt.PlcInDev[i].strExplant;
				}
			}
			else if (iDspScreen == 1)
			{
				for (int i = 0; i < 10; i++)
				{
					MacroIoDspBuff[i].strDgDevNmb = CDataBase.McDgtOut_Def[i].strDgDevNmb;
					MacroIoDspBuff[i].strDigitalName = CDataBase.McDgtOut_Def[i].strDigitalName;
					MacroIoDspBuff[i].iImgNmb = CDataBase.McDgtOut_Def[i].iImgNmb;
					MacroIoDspBuff[i].sDevKnd = CDataBase.McDgtOut_Def[i].sDevKnd;
					MacroIoDspBuff[i].iDevNmb = CDataBase.McDgtOut_Def[i].iDevNmb;
					MacroIoDspBuff[i].strProperty = ComActDefPalt.PlcOutDev[i].strExplant;
				}
			}
			else if (iDspScreen == 2)
			{
				for (int i = 0; i < 10; i++)
				{
					MacroIoDspBuff[i].strDgDevNmb = CDataBase.McAngIn_Def[i].strAngDevNmb;
					MacroIoDspBuff[i].strDigitalName = CDataBase.McAngIn_Def[i].strAnalogName;
					MacroIoDspBuff[i].iImgNmb = CDataBase.McAngIn_Def[i].iImgNmb;
					MacroIoDspBuff[i].sDevKnd = CDataBase.McAngIn_Def[i].sDevKnd;
					MacroIoDspBuff[i].iDevNmb = CDataBase.McAngIn_Def[i].iDevNmb;
					// Data inputs share the owner's PlcInDev array with bit inputs and use its
					// upper half. For example, row 3 reads slot 13.
					MacroIoDspBuff[i].strProperty = ComActDefPalt.PlcInDev[i + 10].strExplant;
				}
			}
			else
			{
				for (int i = 0; i < 10; i++)
				{
					MacroIoDspBuff[i].strDgDevNmb = CDataBase.McAngOut_Def[i].strAngDevNmb;
					MacroIoDspBuff[i].strDigitalName = CDataBase.McAngOut_Def[i].strAnalogName;
					MacroIoDspBuff[i].iImgNmb = CDataBase.McAngOut_Def[i].iImgNmb;
					MacroIoDspBuff[i].sDevKnd = CDataBase.McAngOut_Def[i].sDevKnd;
					MacroIoDspBuff[i].iDevNmb = CDataBase.McAngOut_Def[i].iDevNmb;
					MacroIoDspBuff[i].strProperty = ComActDefPalt.PlcOutDev[i + 10].strExplant;
				}
			}
		}

		/// <summary>
		/// Rebuilds the ten grid rows from MacroIoDspBuff, showing the device name and its
		/// description. MacroIoDspBufSet must run first. Clearing CurrentCell leaves no row looking
		/// selected.
		/// </summary>
		private void MacroIoGridSet()
		{
			MacroIoDataGridViewEx.Rows.Clear();
			for (int i = 0; i < 10; i++)
			{
				MacroIoDataGridViewEx.Rows.Add(MacroIoDspBuff[i].strDigitalName, MacroIoDspBuff[i].strProperty);
			}
			MacroIoDataGridViewEx.CurrentCell = null;
		}

		/// <summary>
		/// Walks the buffer in row order and stops at the first row with an empty description. Each
		/// row before that goes to the helper for the current screen.
		/// </summary>
		private void CommentDataBaseSave(int iMacroNmb)
		{
			for (int i = 0; i < 10; i++)
			{
				if (string.IsNullOrEmpty(MacroIoDspBuff[i].strProperty))
				{
					break;
				}
				if (iDspScreen == 0)
				{
					CommentDataBaseSave_Input(MacroIoDspBuff[i], iMacroNmb);
				}
				else if (iDspScreen == 1)
				{
					CommentDataBaseSave_Output(MacroIoDspBuff[i], iMacroNmb);
				}
				else if (iDspScreen == 2)
				{
					CommentDataBaseSave_DataInput(MacroIoDspBuff[i], iMacroNmb);
				}
				else
				{
					CommentDataBaseSave_DataOutput(MacroIoDspBuff[i], iMacroNmb);
				}
			}
		}

		/// <summary>
		/// Stores one bit-input device in the first free slot (sDevKnd 0) among PlcInDev 0 to 9 of
		/// the given macro. It returns early if a slot with the same kind and number comes first.
		/// When all ten slots hold other devices, nothing is stored. An entry whose own sDevKnd is
		/// 0 leaves its slot still looking free, so the next entry overwrites it.
		/// </summary>
		private void CommentDataBaseSave_Input(DIGTAL_DSPBUF MacroDev, int iMacroNmb)
		{
			for (int i = 0; i < 10; i++)
			{
				if (CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].sDevKnd == 0)
				{
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].sDevKnd = MacroDev.sDevKnd;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].iDevNmb = MacroDev.iDevNmb;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].iDevBit = MacroDev.iDevBit;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].strIoName = MacroDev.strDigitalName;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].strExplant = MacroDev.strProperty;
					return;
				}
				if (CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].sDevKnd == MacroDev.sDevKnd &&
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].iDevNmb == MacroDev.iDevNmb)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Does the same as CommentDataBaseSave_Input, on PlcOutDev slots 0 to 9.
		/// </summary>
		private void CommentDataBaseSave_Output(DIGTAL_DSPBUF MacroDev, int iMacroNmb)
		{
			for (int i = 0; i < 10; i++)
			{
				if (CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].sDevKnd == 0)
				{
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].sDevKnd = MacroDev.sDevKnd;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].iDevNmb = MacroDev.iDevNmb;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].iDevBit = MacroDev.iDevBit;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].strIoName = MacroDev.strDigitalName;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].strExplant = MacroDev.strProperty;
					return;
				}
				if (CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].sDevKnd == MacroDev.sDevKnd &&
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].iDevNmb == MacroDev.iDevNmb)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Does the same as CommentDataBaseSave_Input, on PlcInDev slots 10 to 19, the half used
		/// for data inputs.
		/// </summary>
		private void CommentDataBaseSave_DataInput(DIGTAL_DSPBUF MacroDev, int iMacroNmb)
		{
			for (int i = 10; i < 20; i++)
			{
				if (CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].sDevKnd == 0)
				{
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].sDevKnd = MacroDev.sDevKnd;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].iDevNmb = MacroDev.iDevNmb;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].iDevBit = MacroDev.iDevBit;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].strIoName = MacroDev.strDigitalName;
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].strExplant = MacroDev.strProperty;
					return;
				}
				if (CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].sDevKnd == MacroDev.sDevKnd &&
					CDataBase.MacroDefData[iMacroNmb].PlcInDev[i].iDevNmb == MacroDev.iDevNmb)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Does the same as CommentDataBaseSave_Input, on PlcOutDev slots 10 to 19, the half used
		/// for data outputs.
		/// </summary>
		private void CommentDataBaseSave_DataOutput(DIGTAL_DSPBUF MacroDev, int iMacroNmb)
		{
			for (int i = 10; i < 20; i++)
			{
				if (CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].sDevKnd == 0)
				{
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].sDevKnd = MacroDev.sDevKnd;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].iDevNmb = MacroDev.iDevNmb;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].iDevBit = MacroDev.iDevBit;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].strIoName = MacroDev.strDigitalName;
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].strExplant = MacroDev.strProperty;
					return;
				}
				if (CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].sDevKnd == MacroDev.sDevKnd &&
					CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i].iDevNmb == MacroDev.iDevNmb)
				{
					return;
				}
			}
		}

		/// <summary>
		/// Entry point for editing I/O actions. iDspScreen must be set before InOutScrn, because
		/// DspKindLmp uses it as an index into ScrnBtnAry. The function buffer is also preloaded
		/// with group 0. Actions default to ON without keep. Description saving stays disabled
		/// until a row is double-clicked or edited.
		/// </summary>
		public void ComActPalette_InitDsp(int iEditNmb, int iScrNmb)
		{
			iEditMacroNmb3 = iEditNmb;
			iDspScreen = iScrNmb;
			InOutScrn();
			MacroIoDspBufSet();
			MacroIoGridSet();
			iFuncGrp = 0;
			FuncDspBuffSet();
			FuncDspBufGridSet();
			ScrCtrlDevXhg(iDspScreen);
			OnRadioButton.Checked = true;
			KeepCheckBox.Checked = false;
			Setumei_SetButton.Enabled = false;
		}

		/// <summary>
		/// Shows the ON/OFF box on both bit screens and shows the keep box only for bit outputs.
		/// Both are hidden on the data and function screens. The choice is made from iDspScreen.
		/// </summary>
		private void ScrCtrlDevXhg(int iScrNmb)
		{
			if (iDspScreen == 0)
			{
				OnOffGroupBox.Visible = true;
				KeepCheckBox.Visible = false;
			}
			else if (iDspScreen == 1)
			{
				OnOffGroupBox.Visible = true;
				KeepCheckBox.Visible = true;
			}
			else
			{
				OnOffGroupBox.Visible = false;
				KeepCheckBox.Visible = false;
			}
		}

		/// <summary>
		/// Switches to the I/O panel, highlights the current screen button and re-enables all five
		/// screen buttons, which ComActPalette_LinkInitDsp may have disabled.
		/// </summary>
		private void InOutScrn()
		{
			ComIoPanel.Visible = true;
			ComSysPanel.Visible = false;
			DspKindLmp();
			for (int i = 0; i < 5; i++)
			{
				ScrnBtnAry[i].Enabled = true;
			}
		}

		/// <summary>
		/// Entry point for choosing a link function. It opens on screen 4 with the logic group (2),
		/// and disables the five screen buttons so the user cannot leave the function panel.
		/// </summary>
		public void ComActPalette_LinkInitDsp(int iEditNmb)
		{
			iEditMacroNmb3 = iEditNmb;
			iDspScreen = 4;
			iFuncGrp = 2;
			LinkScrn();
			for (int i = 0; i < 5; i++)
			{
				ScrnBtnAry[i].Enabled = false;
			}
			FuncDspBuffSet();
			FuncDspBufGridSet();
			Setumei_SetButton.Enabled = false;
		}

		private void LinkScrn()
		{
			ComIoPanel.Visible = false;
			ComSysPanel.Visible = true;
			DspKindLmp();
		}

		/// <summary>
		/// Resets all five screen buttons and marks the one for iDspScreen in orange. Values 0 to 4
		/// map to the buttons stored in the constructor, with 4 being SysDevButton.
		/// </summary>
		private void DspKindLmp()
		{
			for (int i = 0; i < 5; i++)
			{
				ScrnBtnAry[i].BackColor = SystemColors.Control;
			}
			ScrnBtnAry[iDspScreen].BackColor = Color.Orange;
		}

		/// <summary>
		/// Returns true when there is nothing unsaved or when the user accepts losing it. In the
		/// second case it clears bEdit, so the close handler does not ask again.
		/// </summary>
		private bool ConfirmDiscardEdit()
		{
			if (bEdit)
			{
				if (MessageBox.Show("編集中のデータが失われます。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					return false;
				}
				bEdit = false;
			}
			return true;
		}

		/// <summary>
		/// Reloads the I/O panel for screens 0 to 3. It stops without changes if the user keeps the
		/// edit. The selection is reset to -1 so that CommentSetButton_Click refuses to act until a
		/// row of the new list is clicked.
		/// </summary>
		private void ChangeIoScreen(int iScrNmb)
		{
			if (!ConfirmDiscardEdit())
			{
				return;
			}
			iSelectRow = -1;
			iDspScreen = iScrNmb;
			InOutScrn();
			MacroIoDspBufSet();
			MacroIoGridSet();
			ScrCtrlDevXhg(iDspScreen);
		}

		private void BitInButton_Click(object sender, EventArgs e)
		{
			ChangeIoScreen(0);
		}

		private void BitOutButton_Click(object sender, EventArgs e)
		{
			ChangeIoScreen(1);
		}

		private void DataInButton_Click(object sender, EventArgs e)
		{
			ChangeIoScreen(2);
		}

		private void DataOutButton_Click(object sender, EventArgs e)
		{
			ChangeIoScreen(3);
		}

		/// <summary>
		/// Switches to the function panel (screen 4), under the same discard check as the I/O
		/// screens.
		/// </summary>
		private void SysDevButton_Click(object sender, EventArgs e)
		{
			if (!ConfirmDiscardEdit())
			{
				return;
			}
			iSelectRow = -1;
			iDspScreen = 4;
			LinkScrn();
			ScrCtrlDevXhg(iDspScreen);
		}

		/// <summary>
		/// Sends the selected bit device to the owner with its ON/OFF and keep flags. iSelectRow
		/// must be 0 to 9. The action command is 1 on screen 0 and 2 on screen 1; on any other
		/// screen it stays 32.
		/// </summary>
		public void BitDevActSet(bool blOnOff, bool blKeep)
		{
			MacroIoDspBuff[iSelectRow].blOnOff = blOnOff;
			MacroIoDspBuff[iSelectRow].blKeep = blKeep;
			MacroIoDspBuff[iSelectRow].sActComd = 32;
			if (iDspScreen == 0)
			{
				MacroIoDspBuff[iSelectRow].sActComd = 1;
			}
			else if (iDspScreen == 1)
			{
				MacroIoDspBuff[iSelectRow].sActComd = 2;
			}
			ComActDefPalt.BitDevActionSet(MacroIoDspBuff[iSelectRow]);
		}

		/// <summary>
		/// Double-clicking a row enables description saving, without marking the form as edited.
		/// </summary>
		private void MacroIoDataGridViewEx_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			Setumei_SetButton.Enabled = true;
		}

		/// <summary>
		/// Copies the name, explanation and image number of one entry of the system function table
		/// into a display slot.
		/// </summary>
		private void CopyFuncEntry(int iBufIdx, int iGrp, int iFuncIdx)
		{
			FuncDspBuff[iBufIdx].strDigitalName = CDataBase.SysFuncGrp[iGrp, iFuncIdx].strName;
			FuncDspBuff[iBufIdx].strProperty = CDataBase.SysFuncGrp[iGrp, iFuncIdx].strExplanat;
			FuncDspBuff[iBufIdx].iImgNmb = CDataBase.SysFuncGrp[iGrp, iFuncIdx].iFuncImge;
		}

		/// <summary>
		/// Clears all 30 slots, which zeroes each iImgNmb, then fills them. Group 0 shows exactly
		/// three fixed entries, 0, 1 and 6, in rows 0 to 2. Groups 1 to 3 copy entries in order
		/// until one has image number 0, up to 30. Any other group leaves the buffer empty.
		/// </summary>
		private void FuncDspBuffSet()
		{
			Array.Clear(FuncDspBuff, 0, 30);
			if (iFuncGrp == 0)
			{
				CopyFuncEntry(0, 0, 0);
				CopyFuncEntry(1, 0, 1);
				CopyFuncEntry(2, 0, 6);
			}
			else if (iFuncGrp >= 1 && iFuncGrp <= 3)
			{
				for (int i = 0; i < 30; i++)
				{
					if (CDataBase.SysFuncGrp[iFuncGrp, i].iFuncImge == 0)
					{
						break;
					}
					CopyFuncEntry(i, iFuncGrp, i);
				}
			}
		}

		/// <summary>
		/// Adds one row per filled slot and stops at the first slot with image number 0, which
		/// marks the end. The first image set is a placeholder, and it is replaced at once with the
		/// entry's image from ActImageList.
		/// </summary>
		private void FuncDspBufGridSet()
		{
			SystemDataGridViewEx2.Rows.Clear();
			for (int i = 0; i < 30; i++)
			{
				if (FuncDspBuff[i].iImgNmb == 0)
				{
					break;
				}
				SystemDataGridViewEx2.Rows.Add(FuncDspBuff[i].strDigitalName, FuncDspBuff[i].strProperty, SystemIcons.Application);
				SystemDataGridViewEx2[2, i].Value = CDataBase.ActImageList[FuncDspBuff[i].iImgNmb];
			}
			SystemDataGridViewEx2.CurrentCell = null;
		}

		/// <summary>
		/// Switches the function group, updates the highlighted group button and redraws the list.
		/// </summary>
		private void SelectFuncGroup(int iGrp)
		{
			iFuncGrp = iGrp;
			SysFuncLmp();
			FuncDspBuffSet();
			FuncDspBufGridSet();
		}

		private void TimerButton_Click(object sender, EventArgs e)
		{
			SelectFuncGroup(0);
		}

		private void ArithButton_Click(object sender, EventArgs e)
		{
			SelectFuncGroup(1);
		}

		private void LogicButton_Click(object sender, EventArgs e)
		{
			SelectFuncGroup(2);
		}

		private void UpDwonButton_Click(object sender, EventArgs e)
		{
			SelectFuncGroup(3);
		}

		private void SysFuncLmp()
		{
			for (int i = 0; i < 4; i++)
			{
				SysFuncBtnAry[i].BackColor = SystemColors.ControlLightLight;
			}
			SysFuncBtnAry[iFuncGrp].BackColor = Color.Orange;
		}

		/// <summary>
		/// Dispatches a double-click on a function row. The row is kept in iFuncSelectRow, because
		/// TimerDevActSetMc and ImmedValSet later read that row's image number. In group 0, rows 0
		/// and 1 open the timer form with the row as the timer kind, and row 2 opens the value
		/// form. Group 3 has no branch, so a double-click there does nothing. Header clicks (row
		/// -1) are ignored.
		/// </summary>
		private void SystemDataGridViewEx2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			iFuncSelectRow = e.RowIndex;
			if (iFuncGrp == 0)
			{
				if (iFuncSelectRow == 0 || iFuncSelectRow == 1)
				{
					DelayTimeMcPalet = new DelayTimerForm(null, this, null, null);
					DelayTimeMcPalet.Show();
					DelayTimeMcPalet.EditTimeInitDsp(iFuncSelectRow);
				}
				else if (iFuncSelectRow == 2)
				{
					ImmedValPaletMc = new ImmedValueForm(null, this, null);
					ImmedValPaletMc.Show();
				}
			}
			else if (iFuncGrp == 1)
			{
				Cul_DirectFuncSet(iFuncSelectRow);
			}
			else if (iFuncGrp == 2)
			{
				// In the logic group, rows 0 to 6 map to commands 13 to 19, rows 7 to 11 to 24 to
				// 28, and rows 12 and 13 to 33 and 34, as in the action palette.
				if (iFuncSelectRow <= 6)
				{
					DirectFuncSet(iFuncSelectRow);
				}
				else
				{
					LogicFuncSet_Mcr(iFuncSelectRow);
				}
			}
		}

		/// <summary>
		/// Handles logic rows 7 to 13. It sets the command from the fixed table, passes the entry
		/// to the owner as a link action and closes. Any other row keeps its existing sActComd.
		/// </summary>
		private void LogicFuncSet_Mcr(int iSelectFunc)
		{
			switch (iSelectFunc)
			{
				case 7:
					FuncDspBuff[iFuncSelectRow].sActComd = 24;
					break;
				case 8:
					FuncDspBuff[iFuncSelectRow].sActComd = 25;
					break;
				case 9:
					FuncDspBuff[iFuncSelectRow].sActComd = 26;
					break;
				case 10:
					FuncDspBuff[iFuncSelectRow].sActComd = 27;
					break;
				case 11:
					FuncDspBuff[iFuncSelectRow].sActComd = 28;
					break;
				case 12:
					FuncDspBuff[iFuncSelectRow].sActComd = 33;
					break;
				case 13:
					FuncDspBuff[iFuncSelectRow].sActComd = 34;
					break;
			}
			ComActDefPalt.LinkDevActionSet(FuncDspBuff[iSelectFunc]);
			Close();
		}

		/// <summary>
		/// Handles logic rows 0 to 6 (commands 13 to 19). It passes the entry to the owner and
		/// closes the palette.
		/// </summary>
		private void DirectFuncSet(int iSelectFunc)
		{
			switch (iSelectFunc)
			{
				case 0:
					FuncDspBuff[iFuncSelectRow].sActComd = 13;
					break;
				case 1:
					FuncDspBuff[iFuncSelectRow].sActComd = 14;
					break;
				case 2:
					FuncDspBuff[iFuncSelectRow].sActComd = 15;
					break;
				case 3:
					FuncDspBuff[iFuncSelectRow].sActComd = 16;
					break;
				case 4:
					FuncDspBuff[iFuncSelectRow].sActComd = 17;
					break;
				case 5:
					FuncDspBuff[iFuncSelectRow].sActComd = 18;
					break;
				case 6:
					FuncDspBuff[iFuncSelectRow].sActComd = 19;
					break;
			}
			ComActDefPalt.LinkDevActionSet(FuncDspBuff[iSelectFunc]);
			Close();
		}

		/// <summary>
		/// Maps arithmetic rows 0 to 3 to commands 20 to 23. For example, row 2 sends 22. Later
		/// rows pass their entry with sActComd unchanged. The palette then closes.
		/// </summary>
		private void Cul_DirectFuncSet(int iSelectFunc)
		{
			switch (iSelectFunc)
			{
				case 0:
					FuncDspBuff[iFuncSelectRow].sActComd = 20;
					break;
				case 1:
					FuncDspBuff[iFuncSelectRow].sActComd = 21;
					break;
				case 2:
					FuncDspBuff[iFuncSelectRow].sActComd = 22;
					break;
				case 3:
					FuncDspBuff[iFuncSelectRow].sActComd = 23;
					break;
			}
			ComActDefPalt.LinkDevActionSet(FuncDspBuff[iSelectFunc]);
			Close();
		}

		/// <summary>
		/// Shows the edited cell in red until Setumei_SetButton_Click turns it black again. It also
		/// enables saving and marks the form as edited.
		/// </summary>
		private void MacroIoDataGridViewEx_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			MacroIoDataGridViewEx[e.ColumnIndex, e.RowIndex].Style.ForeColor = Color.Red;
			Setumei_SetButton.Enabled = true;
			bEdit = true;
		}

		/// <summary>
		/// Any cell click marks the form as edited and moves the ON/OFF marker and box next to the
		/// clicked row. Each row is 21 pixels high, so row 3 puts the panel at y = 33 + 63 = 96 and
		/// the box at y = 10 + 63 = 73. A header click gives row -1.
		/// </summary>
		private void MacroIoDataGridViewEx_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 1)
			{
				CommentSetButton.Enabled = true;
			}
			iSelectRow = e.RowIndex;
			bEdit = true;
			OnOffPanel.Location = new Point(252, PAENL_Y1 + LIST_HPICH * iSelectRow);
			OnOffGroupBox.Location = new Point(294, ONOFF_BOX_Y1 + LIST_HPICH * iSelectRow);
		}

		/// <summary>
		/// Requires a selected row. With -1 (none, or a header click) it only shows an error.
		/// </summary>
		private void CommentSetButton_Click(object sender, EventArgs e)
		{
			if (iSelectRow < 0)
			{
				MessageBox.Show("設定する入出力を選択してください。 ", "エラー", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
				return;
			}
			MacroActSetExe();
		}

		/// <summary>
		/// Sends the selected I/O row to the owner and closes the form. A row with an empty
		/// description is refused. Bit screens use the ON/OFF radio and keep box. Data input and
		/// data output use commands 10 and 11. bEdit is cleared before Close, so the closing
		/// handler does not ask for confirmation.
		/// </summary>
		private void MacroActSetExe()
		{
			if (string.IsNullOrEmpty(MacroIoDspBuff[iSelectRow].strProperty))
			{
				MessageBox.Show("説明を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (iDspScreen == 0 || iDspScreen == 1)
			{
				bool blOnOff = OnRadioButton.Checked;
				bool blKeep = KeepCheckBox.Checked;
				BitDevActSet(blOnOff, blKeep);
			}
			else
			{
				if (iDspScreen == 3)
				{
					MacroIoDspBuff[iSelectRow].sActComd = 11;
				}
				else if (iDspScreen == 2)
				{
					MacroIoDspBuff[iSelectRow].sActComd = 10;
				}
				ComActDefPalt.DataDevActionSet(MacroIoDspBuff[iSelectRow]);
			}
			bEdit = false;
			Close();
		}

		/// <summary>
		/// Passes the timer settings to the owner, together with the image of the function row
		/// chosen in SystemDataGridViewEx2_CellDoubleClick, then closes the palette.
		/// </summary>
		public void TimerDevActSetMc(int iTimerKind, int iTimeVal, int iUnit)
		{
			int iImgNmb = FuncDspBuff[iFuncSelectRow].iImgNmb;
			ComActDefPalt.TimerDevActionSetMc(iTimerKind, iTimeVal, iUnit, iImgNmb);
			Close();
		}

		/// <summary>
		/// Passes the immediate value to the owner, with the image of the chosen function row, then
		/// closes the palette.
		/// </summary>
		public void ImmedValSet(double dSetVal)
		{
			int iImgNmb = FuncDspBuff[iFuncSelectRow].iImgNmb;
			ComActDefPalt.ImmedValActionSet(dSetVal, iImgNmb);
			Close();
		}

		private void McPaletCloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Commits the edited descriptions. It reads column 1 of all ten rows into the buffer (a
		/// null cell becomes ""), then rewrites the current screen's slots of the edited macro and
		/// copies the whole macro back to the owner. Finally it asks the owner to redraw its grid.
		/// The grid must hold its ten rows.
		/// </summary>
		private void Setumei_SetButton_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < 10; i++)
			{
				object cellValue = MacroIoDataGridViewEx[1, i].Value;
				MacroIoDspBuff[i].strProperty = (cellValue != null) ? cellValue.ToString() : "";
				MacroIoDataGridViewEx[1, i].Style.ForeColor = Color.Black;
			}
			CommentDataBaseSave2(iEditMacroNmb3);
			MacroDevRegs2(iEditMacroNmb3);
			ComActDefPalt.MacroDevGridSet();
			bEdit = false;
		}

		/// <summary>
		/// Clears the ten slots of the current screen in the macro definition, which sets each
		/// sDevKnd to 0 and so marks it free. It then stores all ten rows in order through the
		/// matching helper, so slots fill from the start of the range. Rows that share a device
		/// kind and number are stored once.
		/// </summary>
		private void CommentDataBaseSave2(int iMacroNmb)
		{
			if (iDspScreen == 0)
			{
				Array.Clear(CDataBase.MacroDefData[iMacroNmb].PlcInDev, 0, 10);
				for (int i = 0; i < 10; i++)
				{
					CommentDataBaseSave_Input(MacroIoDspBuff[i], iMacroNmb);
				}
			}
			else if (iDspScreen == 1)
			{
				Array.Clear(CDataBase.MacroDefData[iMacroNmb].PlcOutDev, 0, 10);
				for (int i = 0; i < 10; i++)
				{
					CommentDataBaseSave_Output(MacroIoDspBuff[i], iMacroNmb);
				}
			}
			else if (iDspScreen == 2)
			{
				Array.Clear(CDataBase.MacroDefData[iMacroNmb].PlcInDev, 10, 10);
				for (int i = 0; i < 10; i++)
				{
					CommentDataBaseSave_DataInput(MacroIoDspBuff[i], iMacroNmb);
				}
			}
			else
			{
				Array.Clear(CDataBase.MacroDefData[iMacroNmb].PlcOutDev, 10, 10);
				for (int i = 0; i < 10; i++)
				{
					CommentDataBaseSave_DataOutput(MacroIoDspBuff[i], iMacroNmb);
				}
			}
		}

		/// <summary>
		/// Copies all 20 input and all 20 output slots of the macro into the owner's arrays,
		/// including slots that were not changed on this screen.
		/// </summary>
		private void MacroDevRegs2(int iMacroNmb)
		{
			for (int i = 0; i < 20; i++)
			{
				CopyMacroDev(ref ComActDefPalt.PlcInDev[i], ref CDataBase.MacroDefData[iMacroNmb].PlcInDev[i]);
			}
			for (int i = 0; i < 20; i++)
			{
				CopyMacroDev(ref ComActDefPalt.PlcOutDev[i], ref CDataBase.MacroDefData[iMacroNmb].PlcOutDev[i]);
			}
		}

		/// <summary>
		/// Copies the device identity and texts, and resets the fields ending in Real to empty or
		/// zero. The ref parameters make the writes land in the owner's array element itself.
		/// </summary>
		private void CopyMacroDev(ref MACRO_DSP_BUF DestMacro, ref MACRO_DEVINFO SouMacro)
		{
			DestMacro.sDevKnd = SouMacro.sDevKnd;
			DestMacro.iDevNmb = SouMacro.iDevNmb;
			DestMacro.iDevBit = SouMacro.iDevBit;
			DestMacro.strIoName = SouMacro.strIoName;
			DestMacro.strExplant = SouMacro.strExplant;
			DestMacro.strDevNmbReal = "";
			DestMacro.strIoNameReal = "";
			DestMacro.sDevKndReal = 0;
			DestMacro.iDevNmbReal = 0;
			DestMacro.iDevBitReal = 0;
		}

		/// <summary>
		/// Asks before discarding edits; answering No cancels the close. It then turns off the
		/// minimize-sync timer.
		/// </summary>
		private void MacroPaletterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (bEdit)
			{
				if (MessageBox.Show("編集内容が失われます。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					e.Cancel = true;
				}
				else
				{
					bEdit = false;
				}
			}
			SizeTimer.Enabled = false;
		}

		/// <summary>
		/// The sync timer starts only once the form is visible and ticks every 500 ms.
		/// </summary>
		private void MacroPaletterForm_Shown(object sender, EventArgs e)
		{
			SizeTimer.Enabled = true;
		}

		/// <summary>
		/// Every 500 ms, follows the shared CComFunc.bMainMini flag: it minimizes the palette while
		/// the flag is set and restores it to Normal once the flag is cleared.
		/// </summary>
		private void SizeTimer_Tick(object sender, EventArgs e)
		{
			if (CComFunc.bMainMini)
			{
				if (WindowState != FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Minimized;
				}
			}
			else if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// When the palette is shown normally again, this clears the shared flag, so the next tick
		/// does not minimize it again.
		/// </summary>
		private void MacroPaletterForm_SizeChanged(object sender, EventArgs e)
		{
			if (WindowState != FormWindowState.Minimized)
			{
				CComFunc.bMainMini = false;
			}
		}
	}
}
