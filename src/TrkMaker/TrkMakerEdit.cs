using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using System.Data;

namespace TrkMaker
{
	public partial class TrkMakerEdit : System.Windows.Forms.Form
	{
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
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.Button WriteGTR2;
		private System.Windows.Forms.Button CamConverter;
		Form1 pForm1;
		public string m_XMLFileName;
		public System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.ListBox listBox1;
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


		private void OnChangeTable(object sender, System.EventArgs e)
		{

			if (listBox1.SelectedIndex >= 0)
			{
				string sTableName = (string)(listBox1.SelectedItem.ToString());
				if (sTableName.Length > 0)
				{
					dataGrid1.DataSource = (object)(pDBase.Tables[sTableName]);
				}

			}
		}


		private void button1_Click(object sender, System.EventArgs e)
		{
			TrkMakerOptions pTrkMakerOptions = new TrkMakerOptions();
			pTrkMakerOptions.ShowDialog();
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
			dataGrid1.Width = formSize.Width - 180;
		  
		}

		private void dataGrid1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			DataTable pDataTable = null;
			DataRow pDataRow = null;

            
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{

				DataGrid.HitTestInfo hti =  dataGrid1.HitTest(e.X, e.Y);
				if (hti.Type == DataGrid.HitTestType.RowHeader)
				{
					CurrencyManager pCurrency = null;
					DataView pDataView = null;
					DataRow pRow = null;
					if (GetCurrency(ref pCurrency, ref pDataView, ref pDataTable, ref pRow, ref pDataRow,  hti.Row))
					{
						Point origin = new Point();
						origin.X = e.X;
						origin.Y = e.Y;
						this.contextMenu1.Show(dataGrid1,origin);
					}

				}
			}
		}

		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{

		}
		// Used to get the datasource for a given data item
		public bool GetCurrency(ref CurrencyManager pCurrency, ref DataView pDataView,  
								   ref DataTable pDataTable, ref DataRow pDataRow, ref DataRow pParentRow, int RowIndex )
		{
				DataView dv;
				CurrencyManager pCurr;

				if (dataGrid1.DataSource == null)
				{
					return false;
				}
				pCurr = this.dataGrid1.BindingContext[dataGrid1.DataSource, dataGrid1.DataMember] as CurrencyManager;
				pCurrency = pCurr;
				if (RowIndex >= 0)
				{
					pCurr.Position = RowIndex;
				}

				dv = pCurrency.List as DataView;
				pDataView = dv;
				pDataTable = dv.Table;
				if (pCurrency.Position >= 0)
				{
					pDataRow = pDataView[pCurrency.Position].Row;
					pParentRow = pDataRow.GetParentRow(dataGrid1.DataMember);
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
	}
}
