/*
 * A Windows Forms editor for a TrkDsc dataset, loaded from m_XMLFileName when the form loads if
 * that name was set beforehand. The table list picks which DataTable the grid binds to. A
 * right-click on a row header makes that row current, so the Copy and Paste menu items can move
 * the row as tab-separated text. The remaining buttons write the dataset back to XML or hand it,
 * with a chosen file path, to a Module conversion through RunConversion. That path first commits
 * any cell still being edited in the grid.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.Data;

namespace TrkMaker
{
	public partial class TrkMakerEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// The document being edited; it stays null until Load creates it, so the grid, write and
		/// conversion handlers all depend on Load having run.
		/// </summary>
		TrkDsc pDBase;	
		private System.Windows.Forms.Button ButtonUpdatePTF;
		private System.Windows.Forms.Button buttonWriteXML;
		private System.Windows.Forms.Button WriteMTS;
		private System.Windows.Forms.Button TsoFromPTF;
		private System.Windows.Forms.Button Write3DS;
		private System.Windows.Forms.Button WriteGTR;
		private System.Windows.Forms.Button WriterFactor;
		private System.Windows.Forms.Button Help;
		private System.Windows.Forms.Button ButtonClose;
		private System.Windows.Forms.Button WriteGTL;
		private System.Windows.Forms.Button Write3SE;
		private System.Windows.Forms.Button WriteAIW;
		private System.Windows.Forms.ContextMenu contextMenuGrid;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.Button WriteGTR2;
		private System.Windows.Forms.Button CamConverter;
		Form1 pForm1;
		/// <summary>
		/// Read once at Load to fill the document, offered as the default name when saving XML, and
		/// replaced by the path of each successful WriteXML.
		/// </summary>
		public string m_XMLFileName;
		public System.Windows.Forms.DataGrid dataGrid;
		private System.Windows.Forms.ListBox listBoxTables;
		private System.Windows.Forms.Button ButtonOptions;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
    
		public int m_HelpID;

		public TrkMakerEdit (Form1 pForm)
		{
			m_HelpID = 0;
			pDBase = null;

			pForm1 = pForm;

			// Required for Windows Form Designer support

			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			dataGrid = new System.Windows.Forms.DataGrid();
			listBoxTables = new System.Windows.Forms.ListBox();
			contextMenuGrid = new System.Windows.Forms.ContextMenu();
			menuItemCopy = new System.Windows.Forms.MenuItem();
			menuItemPaste = new System.Windows.Forms.MenuItem();
			buttonWriteXML = new System.Windows.Forms.Button();
			ButtonUpdatePTF = new System.Windows.Forms.Button();
			TsoFromPTF = new System.Windows.Forms.Button();
			Write3DS = new System.Windows.Forms.Button();
			WriteMTS = new System.Windows.Forms.Button();
			WriteGTR = new System.Windows.Forms.Button();
			WriterFactor = new System.Windows.Forms.Button();
			WriteGTL = new System.Windows.Forms.Button();
			Write3SE = new System.Windows.Forms.Button();
			WriteAIW = new System.Windows.Forms.Button();
			WriteGTR2 = new System.Windows.Forms.Button();
			CamConverter = new System.Windows.Forms.Button();
			ButtonOptions = new System.Windows.Forms.Button();
			Help = new System.Windows.Forms.Button();
			ButtonClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
			SuspendLayout();
			// 
			// dataGrid
			// 
			dataGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			dataGrid.DataMember = "";
			dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dataGrid.Location = new System.Drawing.Point(0, 0);
			dataGrid.Name = "dataGrid";
			dataGrid.Size = new System.Drawing.Size(620, 662);
			dataGrid.TabIndex = 0;
			dataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(dataGrid_MouseUp);
			// 
			// listBoxTables
			// 
			listBoxTables.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			listBoxTables.Location = new System.Drawing.Point(636, 4);
			listBoxTables.Name = "listBoxTables";
			listBoxTables.Size = new System.Drawing.Size(160, 258);
			listBoxTables.TabIndex = 1;
			listBoxTables.SelectedIndexChanged += new System.EventHandler(OnChangeTable);
			// 
			// contextMenuGrid
			// 
			contextMenuGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { menuItemCopy, menuItemPaste });
			contextMenuGrid.Popup += new System.EventHandler(contextMenuGrid_Popup);
			// 
			// menuItemCopy
			// 
			menuItemCopy.Index = 0;
			menuItemCopy.Text = "Copy";
			menuItemCopy.Click += new System.EventHandler(menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			menuItemPaste.Index = 1;
			menuItemPaste.Text = "Paste";
			menuItemPaste.Click += new System.EventHandler(menuItemPaste_Click);
			// 
			// buttonWriteXML
			// 
			buttonWriteXML.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonWriteXML.Location = new System.Drawing.Point(636, 268);
			buttonWriteXML.Name = "buttonWriteXML";
			buttonWriteXML.Size = new System.Drawing.Size(160, 23);
			buttonWriteXML.TabIndex = 2;
			buttonWriteXML.Text = "Write XML";
			buttonWriteXML.Click += new System.EventHandler(buttonWriteXML_Click);
			// 
			// ButtonUpdatePTF
			// 
			ButtonUpdatePTF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			ButtonUpdatePTF.Location = new System.Drawing.Point(636, 294);
			ButtonUpdatePTF.Name = "ButtonUpdatePTF";
			ButtonUpdatePTF.Size = new System.Drawing.Size(160, 23);
			ButtonUpdatePTF.TabIndex = 3;
			ButtonUpdatePTF.Text = "Update PTF";
			ButtonUpdatePTF.Click += new System.EventHandler(ButtonUpdatePTF_Click);
			// 
			// TsoFromPTF
			// 
			TsoFromPTF.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			TsoFromPTF.Location = new System.Drawing.Point(636, 320);
			TsoFromPTF.Name = "TsoFromPTF";
			TsoFromPTF.Size = new System.Drawing.Size(160, 23);
			TsoFromPTF.TabIndex = 4;
			TsoFromPTF.Text = "TSO from PTF";
			TsoFromPTF.Click += new System.EventHandler(TsoFromPTF_Click);
			// 
			// Write3DS
			// 
			Write3DS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			Write3DS.Location = new System.Drawing.Point(636, 346);
			Write3DS.Name = "Write3DS";
			Write3DS.Size = new System.Drawing.Size(160, 23);
			Write3DS.TabIndex = 5;
			Write3DS.Text = "3DS";
			Write3DS.Click += new System.EventHandler(Write3DS_Click);
			// 
			// WriteMTS
			// 
			WriteMTS.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			WriteMTS.Location = new System.Drawing.Point(636, 372);
			WriteMTS.Name = "WriteMTS";
			WriteMTS.Size = new System.Drawing.Size(160, 23);
			WriteMTS.TabIndex = 6;
			WriteMTS.Text = "MTS";
			WriteMTS.Click += new System.EventHandler(WriteMTS_Click);
			// 
			// WriteGTR
			// 
			WriteGTR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			WriteGTR.Location = new System.Drawing.Point(636, 398);
			WriteGTR.Name = "WriteGTR";
			WriteGTR.Size = new System.Drawing.Size(160, 23);
			WriteGTR.TabIndex = 7;
			WriteGTR.Text = "GTR";
			WriteGTR.Click += new System.EventHandler(WriteGTR_Click);
			// 
			// WriterFactor
			// 
			WriterFactor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			WriterFactor.Location = new System.Drawing.Point(636, 424);
			WriterFactor.Name = "WriterFactor";
			WriterFactor.Size = new System.Drawing.Size(160, 23);
			WriterFactor.TabIndex = 8;
			WriterFactor.Text = "rFactor";
			WriterFactor.Click += new System.EventHandler(WriterFactor_Click);
			// 
			// WriteGTL
			// 
			WriteGTL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			WriteGTL.Location = new System.Drawing.Point(636, 450);
			WriteGTL.Name = "WriteGTL";
			WriteGTL.Size = new System.Drawing.Size(160, 23);
			WriteGTL.TabIndex = 9;
			WriteGTL.Text = "GTL";
			WriteGTL.Click += new System.EventHandler(WriteGTL_Click);
			// 
			// Write3SE
			// 
			Write3SE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			Write3SE.Location = new System.Drawing.Point(636, 476);
			Write3SE.Name = "Write3SE";
			Write3SE.Size = new System.Drawing.Size(160, 23);
			Write3SE.TabIndex = 10;
			Write3SE.Text = "3SE";
			Write3SE.Click += new System.EventHandler(Write3SE_Click);
			// 
			// WriteAIW
			// 
			WriteAIW.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			WriteAIW.Location = new System.Drawing.Point(636, 502);
			WriteAIW.Name = "WriteAIW";
			WriteAIW.Size = new System.Drawing.Size(160, 23);
			WriteAIW.TabIndex = 11;
			WriteAIW.Text = "AIW";
			WriteAIW.Click += new System.EventHandler(WriteAIW_Click);
			// 
			// WriteGTR2
			// 
			WriteGTR2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			WriteGTR2.Location = new System.Drawing.Point(636, 528);
			WriteGTR2.Name = "WriteGTR2";
			WriteGTR2.Size = new System.Drawing.Size(160, 23);
			WriteGTR2.TabIndex = 12;
			WriteGTR2.Text = "GTR2";
			WriteGTR2.Click += new System.EventHandler(WriteGTR2_Click);
			// 
			// CamConverter
			// 
			CamConverter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			CamConverter.Location = new System.Drawing.Point(636, 554);
			CamConverter.Name = "CamConverter";
			CamConverter.Size = new System.Drawing.Size(160, 23);
			CamConverter.TabIndex = 13;
			CamConverter.Text = "CamConverter";
			CamConverter.Click += new System.EventHandler(CamConverter_Click);
			// 
			// ButtonOptions
			// 
			ButtonOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			ButtonOptions.Location = new System.Drawing.Point(636, 580);
			ButtonOptions.Name = "ButtonOptions";
			ButtonOptions.Size = new System.Drawing.Size(160, 23);
			ButtonOptions.TabIndex = 14;
			ButtonOptions.Text = "Options";
			ButtonOptions.Click += new System.EventHandler(ButtonOptions_Click);
			// 
			// Help
			// 
			Help.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			Help.Location = new System.Drawing.Point(636, 606);
			Help.Name = "Help";
			Help.Size = new System.Drawing.Size(160, 23);
			Help.TabIndex = 15;
			Help.Text = "Help";
			Help.Click += new System.EventHandler(Help_Click);
			// 
			// ButtonClose
			// 
			ButtonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			ButtonClose.Location = new System.Drawing.Point(636, 632);
			ButtonClose.Name = "ButtonClose";
			ButtonClose.Size = new System.Drawing.Size(160, 23);
			ButtonClose.TabIndex = 16;
			ButtonClose.Text = "Close";
			ButtonClose.Click += new System.EventHandler(Close_Click);
			// 
			// TrkMakerEdit
			// 
			AutoScale = false;
			ClientSize = new System.Drawing.Size(800, 662);
			Controls.Add(ButtonClose);
			Controls.Add(Help);
			Controls.Add(ButtonOptions);
			Controls.Add(CamConverter);
			Controls.Add(WriteGTR2);
			Controls.Add(WriteAIW);
			Controls.Add(Write3SE);
			Controls.Add(WriteGTL);
			Controls.Add(WriterFactor);
			Controls.Add(WriteGTR);
			Controls.Add(WriteMTS);
			Controls.Add(Write3DS);
			Controls.Add(TsoFromPTF);
			Controls.Add(ButtonUpdatePTF);
			Controls.Add(buttonWriteXML);
			Controls.Add(listBoxTables);
			Controls.Add(dataGrid);
			Name = "TrkMakerEdit";
			Resize += new System.EventHandler(TrkMakerEdit_Resize);
			HelpRequested += new System.Windows.Forms.HelpEventHandler(TrkMakerEdit_HelpRequested);
			Load += new System.EventHandler(TrkMakerEdit_Load);
			((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
			ResumeLayout(false);
		}

		private void TrkMakerEdit_Load(object sender, System.EventArgs e)
		{
			// A new, empty dataset is made even without a file name, so the rest of the form
			// always has a document to work on.
			pDBase = new TrkDsc();
			if (!string.IsNullOrEmpty(m_XMLFileName))
			{
				try
				{
					pDBase.ReadXml(m_XMLFileName);
				}
				catch (Exception ex)
				{
					// A read failure is only shown; loading goes on with the dataset as ReadXml
					// left it.
					MessageBox.Show(this, ex.Message, m_XMLFileName);
				}
			}
			// Tables are listed by name in dataset order; selecting the first one below raises
			// OnChangeTable, which binds it to the grid.
			foreach (DataTable pTable in pDBase.Tables)
			{
				listBoxTables.Items.Add(pTable.TableName);
			}
			// The grid always shows a table: Mono's DataGrid fails on losing the focus with none.
			listBoxTables.SelectedIndex = 0;
		}

		private void OnChangeTable(object sender, System.EventArgs e)
		{

			// SelectedIndex is -1 while nothing is selected, and then the grid keeps its current
			// table.
			if (listBoxTables.SelectedIndex >= 0)
			{
				string sTableName = (string)(listBoxTables.SelectedItem.ToString());
				if (sTableName.Length > 0)
				{
					// The table is bound directly, so DataMember stays empty; GetCurrency and
					// every EndCurrentEdit call look up the binding with this same pair.
					dataGrid.DataSource = (object)(pDBase.Tables[sTableName]);
				}

			}
		}


		private void ButtonOptions_Click(object sender, System.EventArgs e)
		{
			using TrkMakerOptions pTrkMakerOptions = new TrkMakerOptions();
			pTrkMakerOptions.ShowDialog();
		}

		private void buttonWriteXML_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog pSaveFileDialog = new SaveFileDialog();
			pSaveFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
			pSaveFileDialog.FileName = m_XMLFileName;
			// Errors from writing are shown in a message box and never leave the handler.
			if (pSaveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					WriteXML(pSaveFileDialog.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, "Write XML");
				}
			}
		}

		/// <summary>
		/// Writes the document to an XML file, which becomes the editor's file.
		/// </summary>
		internal void WriteXML(string FileName)
		{
			if (dataGrid.DataSource != null)
			{
				// Committing the current edit pushes a cell still being typed into its row;
				// without it, the last change would be missing from the file.
				BindingContext[dataGrid.DataSource, dataGrid.DataMember].EndCurrentEdit();
			}
			pDBase.WriteXml(FileName);
			// These run only when WriteXml returned, so a failed write keeps the old file name and
			// title.
			m_XMLFileName = FileName;
			Text = FileName;
		}

		/// <summary>
		/// Asks for the file to write (or, with existingFile, the file to read or update) and runs a
		/// conversion of the loaded document with it, showing its result.
		/// </summary>
		internal void RunConversion(string fileFilter, Func<TrkDsc, string, string> job, bool existingFile = false)
		{
			// existingFile picks an open dialog, for a file that must already exist, instead of a
			// save dialog.
			FileDialog pFileDialog = existingFile ? (FileDialog)new OpenFileDialog() : new SaveFileDialog();
			pFileDialog.Filter = fileFilter;
			if (pFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					if (dataGrid.DataSource != null)
					{
						BindingContext[dataGrid.DataSource, dataGrid.DataMember].EndCurrentEdit();
					}
					// The job returns a message that is shown to the user; any exception it throws
					// is shown with the window title instead.
					MessageBox.Show(this, job(pDBase, pFileDialog.FileName), Text);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, Text);
				}
			}
		}

		/// <summary>
		/// Each button only chooses a filter and a Module job; GTR, GTL and GTR2 all call WriteGmt
		/// with the same filter.
		/// </summary>
		private void ButtonUpdatePTF_Click(object sender, System.EventArgs e) { RunConversion("PTF files (*.ptf)|*.ptf", Module.UpdatePtf, true); }
		private void TsoFromPTF_Click(object sender, System.EventArgs e) { RunConversion("PTF files (*.ptf)|*.ptf", Module.TsoFromPtf, true); }
		private void Write3DS_Click(object sender, System.EventArgs e) { RunConversion("3DS files (*.3ds)|*.3ds", Module.WriteThreeDs); }
		private void WriteMTS_Click(object sender, System.EventArgs e) { RunConversion("F1 MTS files (*.mts)|*.mts", Module.WriteMts); }
		private void WriteGTR_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteGmt); }
		private void WriterFactor_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteRfactorGmt); }
		private void WriteGTL_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteGmt); }
		private void Write3SE_Click(object sender, System.EventArgs e) { RunConversion("3SE files (*.3se)|*.3se", Module.WriteThreeSe); }
		private void WriteAIW_Click(object sender, System.EventArgs e) { RunConversion("AIW files (*.aiw)|*.aiw", Module.WriteAiw); }
		private void WriteGTR2_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteGmt); }
		private void CamConverter_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog trk = new OpenFileDialog { Filter = "GPL tracks (*.trk)|*.trk" };
			OpenFileDialog cam = new OpenFileDialog { Filter = "GPL cameras (*.cam)|*.cam|All files (*.*)|*.*" };
			// The track and camera files are asked for in turn, and cancelling either one stops
			// the command.
			if (trk.ShowDialog(this) == DialogResult.OK && cam.ShowDialog(this) == DialogResult.OK)
			{
				// The lambda ignores the document and passes both chosen paths plus the save
				// target to ConvertCameras.
				RunConversion("Camera files (*.cam)|*.cam", (doc, file) => Module.ConvertCameras(trk.FileName, cam.FileName, file));
			}
		}

		private void TrkMakerEdit_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Form1.ShowHelp(this);
			// The Help button passes null for the event arguments, hence the check.
			if (hlpevent != null)
			{
				hlpevent.Handled = true;
			}
		}

		private void Help_Click(object sender, System.EventArgs e)
		{
			TrkMakerEdit_HelpRequested(sender, null);
		}

		private void Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		// ********************** Form Event Handlers ****************************************

		private void TrkMakerEdit_Resize(object sender, System.EventArgs e)
		{
			System.Drawing.Size formSize;
			Control ctrl = sender as Control;
			formSize = ctrl.Size;
			// 180 pixels stay free on the right for the list and buttons; a form 900 wide gives a
			// grid 720 wide.
			dataGrid.Width = formSize.Width - 180;
		  
		}

		private void dataGrid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataTable pDataTable = null;
			DataRow pDataRow = null;

            
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{

				DataGrid.HitTestInfo hti =  dataGrid.HitTest(e.X, e.Y);
				// Only row-header hits open the menu; clicks on cells or elsewhere do nothing.
				if (hti.Type == DataGrid.HitTestType.RowHeader)
				{
					CurrencyManager pCurrency = null;
					DataView pDataView = null;
					DataRow pRow = null;
					// Passing the hit row moves the binding position, so Copy and Paste, which
					// pass -1, act on the clicked row.
					if (GetCurrency(ref pCurrency, ref pDataView, ref pDataTable, ref pRow, ref pDataRow,  hti.Row))
					{
						Point origin = new Point();
						origin.X = e.X;
						origin.Y = e.Y;
						this.contextMenuGrid.Show(dataGrid,origin);
					}

				}
			}
		}

		private void contextMenuGrid_Popup(object sender, System.EventArgs e)
		{

		}
		// Used to get the datasource for a given data item
		public bool GetCurrency(ref CurrencyManager pCurrency, ref DataView pDataView,  
								   ref DataTable pDataTable, ref DataRow pDataRow, ref DataRow pParentRow, int RowIndex )
		{
				DataView dv;
				CurrencyManager pCurr;

				// With no table bound there is no binding to query, and no out value is set.
				if (dataGrid.DataSource == null)
				{
					return false;
				}
				pCurr = this.dataGrid.BindingContext[dataGrid.DataSource, dataGrid.DataMember] as CurrencyManager;
				pCurrency = pCurr;
				if (RowIndex >= 0)
				{
					// A RowIndex of -1 leaves the current position unchanged.
					pCurr.Position = RowIndex;
				}

				// The list is a DataView because a DataTable is bound as the data source.
				dv = pCurrency.List as DataView;
				pDataView = dv;
				pDataTable = dv.Table;
				// On an empty table Position is -1, and the row outputs keep the values the caller
				// passed in.
				if (pCurrency.Position >= 0)
				{
					pDataRow = pDataView[pCurrency.Position].Row;
					// The parent is looked up through the relation named by DataMember.
					pParentRow = pDataRow.GetParentRow(dataGrid.DataMember);
				}
				return true;
			
		}

		private void menuItemCopy_Click(object sender, System.EventArgs e)
		{
			DataTable pDataTable = null;
			DataRow pParentRow = null;
			DataRow pDataRow = null;
			CurrencyManager pCurrency = null;
			DataView pDataView = null;

            
			string result;
			int i;
			string Dump;

			if (GetCurrency(ref pCurrency, ref pDataView, ref pDataTable, ref pDataRow, ref pParentRow,   -1))
			{

				// Fields are joined with tabs and their spaces become '|', which Paste turns back;
				// a row holding "A B" and 3 gives "A|B\t3", and a DBNull field gives an empty
				// field.
				result = string.Empty;
				i = 0;
				if (i < pDataRow.ItemArray.Length)
				{
					do
					{
						Dump = pDataRow.ItemArray[i].ToString();
						Dump = Dump.Replace(' ', '|');
						if (i > 0)
						{
							result += "\t";
						}

						result += Dump;
						i = i + 1;
					}
					while (i < pDataRow.ItemArray.Length);
				}
				System.Windows.Forms.Clipboard.SetDataObject(result);
			}
		}

		// The inverse of menuItemCopy_Click: the clipboard's fields go into the current row.
		// The hidden key columns keep their values, so the row stays in its place.
		private void menuItemPaste_Click(object sender, System.EventArgs e)
		{
			DataTable pDataTable = null;
			DataRow pParentRow = null;
			DataRow pDataRow = null;
			CurrencyManager pCurrency = null;
			DataView pDataView = null;

			string Clip = System.Windows.Forms.Clipboard.GetText();
			// An empty clipboard or a table with no current row leaves everything unchanged.
			if (Clip.Length > 0 && GetCurrency(ref pCurrency, ref pDataView, ref pDataTable, ref pDataRow, ref pParentRow, -1) && pDataRow != null)
			{
				string[] Fields = Clip.Split('\t');
				try
				{
					pDataRow.BeginEdit();
					// Extra fields are ignored, and columns beyond the last field keep their
					// values.
					for (int i = 0; i < Fields.Length && i < pDataTable.Columns.Count; i++)
					{
						DataColumn pColumn = pDataTable.Columns[i];
						if (pColumn.ColumnMapping != MappingType.Hidden)
						{
							string Dump = Fields[i].Replace('|', ' ');
							// An empty field becomes DBNull; any other field is converted to the
							// column type, so "12" in an Int32 column becomes 12, and text that
							// won't convert throws.
							pDataRow[i] = Dump.Length == 0 ? DBNull.Value : Convert.ChangeType(Dump, pColumn.DataType);
						}
					}
					pDataRow.EndEdit();
					// The grid is redrawn so the pasted values show at once.
					dataGrid.Invalidate();
				}
				catch (Exception ex)
				{
					// Cancelling restores every value the row had before BeginEdit, so a failed
					// paste never leaves a half-changed row.
					pDataRow.CancelEdit();
					MessageBox.Show(this, ex.Message, "Paste");
				}
			}
		}
	}
}
