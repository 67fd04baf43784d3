/*
 * A main window of buttons that start the program's work. Two green buttons import a track file
 * into XML through RunImport. Two yellow buttons open an XML editor window, either blank or on a
 * chosen file. Blue buttons convert a chosen XML document into another format through
 * RunConversion. Both helpers ask for an input path and then an output path, pass them to a Module
 * job, and show the job's returned text, or the message of any exception, in a message box titled
 * with this form's caption.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrkMaker
{
	public partial class Form1 : Form
    {
        private Button GplToXml;
        private Button buttonOpenXML;
        private Button Options;
        private Button PtfToXml;
        private Button XmlToPtf;
        private Button XMLto3DS;
        private Button XMLtoMTS;
        private Button XMLtorFactor;
        private Button XmltoGTR;
        private Button NewXML;
        private Button Help;
        private Button Exit;
        private Button XMLtoGTL;
        private Button Write3SE;
        private Button XMLtoGTR2;
        private Form[] ChildForms;
        /// <summary>
        /// Set to 0 in the constructor and replaced with 0x74 when the form loads.
        /// </summary>
        public int m_HelpID;
        private System.ComponentModel.Container components;

        public Form1()
        {
            m_HelpID = 0;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons are stacked in one column at x = 56 and coloured by role: PaleGreen for imports,
        /// LemonChiffon for new/open, LightSkyBlue for exports. Options, Help and Exit sit in a
        /// right-hand column, and TabIndex values do not follow the on-screen order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
            GplToXml = new System.Windows.Forms.Button();
            buttonOpenXML = new System.Windows.Forms.Button();
            Options = new System.Windows.Forms.Button();
            PtfToXml = new System.Windows.Forms.Button();
            XmlToPtf = new System.Windows.Forms.Button();
            XMLto3DS = new System.Windows.Forms.Button();
            XMLtoMTS = new System.Windows.Forms.Button();
            XMLtorFactor = new System.Windows.Forms.Button();
            XmltoGTR = new System.Windows.Forms.Button();
            NewXML = new System.Windows.Forms.Button();
            Help = new System.Windows.Forms.Button();
            Exit = new System.Windows.Forms.Button();
            XMLtoGTL = new System.Windows.Forms.Button();
            Write3SE = new System.Windows.Forms.Button();
            XMLtoGTR2 = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // GplToXml
            // 
            GplToXml.BackColor = System.Drawing.Color.PaleGreen;
            GplToXml.ForeColor = System.Drawing.Color.Black;
            GplToXml.Location = new System.Drawing.Point(56, 32);
            GplToXml.Name = "GplToXml";
            GplToXml.Size = new System.Drawing.Size(184, 23);
            GplToXml.TabIndex = 12;
            GplToXml.Text = "GPL .TRK to XML";
            GplToXml.Click += new System.EventHandler(GplToXml_Click);
            // 
            // buttonOpenXML
            // 
            buttonOpenXML.BackColor = System.Drawing.Color.LemonChiffon;
            buttonOpenXML.ForeColor = System.Drawing.Color.Black;
            buttonOpenXML.Location = new System.Drawing.Point(56, 128);
            buttonOpenXML.Name = "buttonOpenXML";
            buttonOpenXML.Size = new System.Drawing.Size(184, 23);
            buttonOpenXML.TabIndex = 13;
            buttonOpenXML.Text = "Open XML";
            buttonOpenXML.Click += new System.EventHandler(buttonOpenXML_Click);
            // 
            // Options
            // 
            Options.Location = new System.Drawing.Point(272, 48);
            Options.Name = "Options";
            Options.TabIndex = 14;
            Options.Text = "Options";
            Options.Click += new System.EventHandler(ButtonOptions_Click);
            // 
            // PtfToXml
            // 
            PtfToXml.BackColor = System.Drawing.Color.PaleGreen;
            PtfToXml.ForeColor = System.Drawing.Color.Black;
            PtfToXml.Location = new System.Drawing.Point(56, 64);
            PtfToXml.Name = "PtfToXml";
            PtfToXml.Size = new System.Drawing.Size(184, 23);
            PtfToXml.TabIndex = 0;
            PtfToXml.Text = "Nascar .PTF to XML";
            PtfToXml.Click += new System.EventHandler(PtfToXml_Click);
            // 
            // XmlToPtf
            // 
            XmlToPtf.BackColor = System.Drawing.Color.LightSkyBlue;
            XmlToPtf.ForeColor = System.Drawing.Color.Black;
            XmlToPtf.Location = new System.Drawing.Point(56, 216);
            XmlToPtf.Name = "XmlToPtf";
            XmlToPtf.Size = new System.Drawing.Size(184, 23);
            XmlToPtf.TabIndex = 2;
            XmlToPtf.Text = "XML to PTF";
            XmlToPtf.Click += new System.EventHandler(XmlToPtf_Click);
            // 
            // XMLto3DS
            // 
            XMLto3DS.BackColor = System.Drawing.Color.LightSkyBlue;
            XMLto3DS.ForeColor = System.Drawing.Color.Black;
            XMLto3DS.Location = new System.Drawing.Point(56, 256);
            XMLto3DS.Name = "XMLto3DS";
            XMLto3DS.Size = new System.Drawing.Size(184, 23);
            XMLto3DS.TabIndex = 15;
            XMLto3DS.Text = "XML to 3DS";
            XMLto3DS.Click += new System.EventHandler(XMLto3DS_Click);
            // 
            // XMLtoMTS
            // 
            XMLtoMTS.BackColor = System.Drawing.Color.LightSkyBlue;
            XMLtoMTS.ForeColor = System.Drawing.Color.Black;
            XMLtoMTS.Location = new System.Drawing.Point(56, 296);
            XMLtoMTS.Name = "XMLtoMTS";
            XMLtoMTS.Size = new System.Drawing.Size(184, 23);
            XMLtoMTS.TabIndex = 16;
            XMLtoMTS.Text = "XML to F1 MTS";
            XMLtoMTS.Click += new System.EventHandler(XMLtoMTS_Click);
            // 
            // XMLtorFactor
            // 
            XMLtorFactor.BackColor = System.Drawing.Color.LightSkyBlue;
            XMLtorFactor.ForeColor = System.Drawing.Color.Black;
            XMLtorFactor.Location = new System.Drawing.Point(56, 376);
            XMLtorFactor.Name = "XMLtorFactor";
            XMLtorFactor.Size = new System.Drawing.Size(184, 23);
            XMLtorFactor.TabIndex = 17;
            XMLtorFactor.Text = "XML to rFactor";
            XMLtorFactor.Click += new System.EventHandler(XMLtorFactor_Click);
            // 
            // XmltoGTR
            // 
            XmltoGTR.BackColor = System.Drawing.Color.LightSkyBlue;
            XmltoGTR.ForeColor = System.Drawing.Color.Black;
            XmltoGTR.Location = new System.Drawing.Point(56, 336);
            XmltoGTR.Name = "XmltoGTR";
            XmltoGTR.Size = new System.Drawing.Size(184, 23);
            XmltoGTR.TabIndex = 18;
            XmltoGTR.Text = "XML to GTR";
            XmltoGTR.Click += new System.EventHandler(XmltoGTR_Click);
            // 
            // NewXML
            // 
            NewXML.BackColor = System.Drawing.Color.LemonChiffon;
            NewXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            NewXML.ForeColor = System.Drawing.Color.Black;
            NewXML.Location = new System.Drawing.Point(56, 96);
            NewXML.Name = "NewXML";
            NewXML.Size = new System.Drawing.Size(184, 23);
            NewXML.TabIndex = 19;
            NewXML.Text = "New XML";
            NewXML.Click += new System.EventHandler(NewXML_Click);
            // 
            // Help
            // 
            Help.Location = new System.Drawing.Point(272, 88);
            Help.Name = "Help";
            Help.TabIndex = 20;
            Help.Text = "Help";
            Help.Click += new System.EventHandler(Help_Click);
            // 
            // Exit
            // 
            Exit.DialogResult = System.Windows.Forms.DialogResult.OK;
            Exit.Location = new System.Drawing.Point(280, 456);
            Exit.Name = "Exit";
            Exit.TabIndex = 21;
            Exit.Text = "Exit";
            Exit.Click += new System.EventHandler(Exit_Click);
            // 
            // XMLtoGTL
            // 
            XMLtoGTL.BackColor = System.Drawing.Color.LightSkyBlue;
            XMLtoGTL.ForeColor = System.Drawing.Color.Black;
            XMLtoGTL.Location = new System.Drawing.Point(56, 416);
            XMLtoGTL.Name = "XMLtoGTL";
            XMLtoGTL.Size = new System.Drawing.Size(184, 23);
            XMLtoGTL.TabIndex = 22;
            XMLtoGTL.Text = "XML to GTL";
            XMLtoGTL.Click += new System.EventHandler(XMLtoGTL_Click);
            // 
            // Write3SE
            // 
            Write3SE.BackColor = System.Drawing.Color.LightSkyBlue;
            Write3SE.ForeColor = System.Drawing.Color.Black;
            Write3SE.Location = new System.Drawing.Point(56, 184);
            Write3SE.Name = "Write3SE";
            Write3SE.Size = new System.Drawing.Size(184, 23);
            Write3SE.TabIndex = 23;
            Write3SE.Text = "XML to 3SE";
            Write3SE.Click += new System.EventHandler(Write3SE_Click);
            // 
            // XMLtoGTR2
            // 
            XMLtoGTR2.BackColor = System.Drawing.Color.LightSkyBlue;
            XMLtoGTR2.Location = new System.Drawing.Point(56, 456);
            XMLtoGTR2.Name = "XMLtoGTR2";
            XMLtoGTR2.Size = new System.Drawing.Size(184, 23);
            XMLtoGTR2.TabIndex = 24;
            XMLtoGTR2.Text = "XML to GTR2";
            XMLtoGTR2.Click += new System.EventHandler(XMLtoGTR2_Click);
            // 
            // Form1
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(368, 502);
            Controls.Add(XMLtoGTR2);
            Controls.Add(Write3SE);
            Controls.Add(XMLtoGTL);
            Controls.Add(Exit);
            Controls.Add(Help);
            Controls.Add(NewXML);
            Controls.Add(XmltoGTR);
            Controls.Add(XMLtorFactor);
            Controls.Add(XMLtoMTS);
            Controls.Add(XMLto3DS);
            Controls.Add(Options);
            Controls.Add(buttonOpenXML);
            Controls.Add(GplToXml);
            Controls.Add(XmlToPtf);
            Controls.Add(PtfToXml);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TrackMaker  V1.11a";
            Closing += new System.ComponentModel.CancelEventHandler(Form1_Closing);
            Load += new System.EventHandler(Form1_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(Form1_HelpRequested);
            ResumeLayout(false);
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            m_HelpID = 0x74;
        }

        private void Edit_Click(object sender, System.EventArgs e)
        {
        }

        private void NewXML_Click(object sender, System.EventArgs e)
        {
            // Each click opens another independent, non-modal editor, and the empty file name
            // marks the document as new.
            TrkMakerEdit trkMakerEdit = new TrkMakerEdit(this);
            trkMakerEdit.m_XMLFileName = string.Empty;
            trkMakerEdit.Text = "New...";
            trkMakerEdit.Show();
        }

        private void ButtonOptions_Click(object sender, System.EventArgs e)
        {
            using TrkMakerOptions options = new TrkMakerOptions();
            options.ShowDialog();
        }

        private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void dataGrid1_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
        {
        }

        private void Help_Click(object sender, System.EventArgs e)
        {
            // No HelpEventArgs exists for a button click, so null is passed; Form1_HelpRequested
            // checks for null before marking the event handled.
            Form1_HelpRequested(sender, null);
        }

        private void Exit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void buttonOpenXML_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // Cancelling the dialog opens nothing.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK) {
                OpenXML(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Opens an editor on an XML document, as NewXML_Click does with an empty name.
        /// </summary>
        internal TrkMakerEdit OpenXML(string fileName)
        {
            // The editor is shown non-modally and returned so a caller can keep working with it.
            // The full path becomes its window title, whereas NewXML_Click uses "New...".
            TrkMakerEdit trkMakerEdit = new TrkMakerEdit(this);
            trkMakerEdit.m_XMLFileName = fileName;
            trkMakerEdit.Text = fileName;
            trkMakerEdit.Show();
            return trkMakerEdit;
        }

        private void Form1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp(this);
            if (hlpevent != null) {
                // Marking the event handled keeps it from being passed on to a parent control
                // after the help window closes.
                hlpevent.Handled = true;
            }
        }

        /// <summary>
        /// Shows the help text (the embedded resource TrkMaker.txt) in a read-only window.
        /// </summary>
        internal static void ShowHelp(IWin32Window owner)
        {
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.TabStop = false;
            text.ScrollBars = ScrollBars.Vertical;
            text.Dock = DockStyle.Fill;
            text.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
            // If the resource name is not found, GetManifestResourceStream returns null and the
            // StreamReader constructor throws.
            using (System.IO.StreamReader reader = new System.IO.StreamReader(typeof(Form1).Assembly.GetManifestResourceStream("TrkMaker.TrkMaker.txt"))) {
                // Removing every carriage return before splitting on line feeds gives the same
                // lines whether the text uses CRLF or LF endings. For example, "a\r\nb" becomes
                // ["a", "b"].
                text.Lines = reader.ReadToEnd().Replace("\r", "").Split('\n');
            }
            Button close = new Button();
            close.Text = "Close";
            close.DialogResult = DialogResult.OK;
            close.Dock = DockStyle.Bottom;
            // The text box is added before the button so that docking lays out the bottom-docked
            // button first, and the Fill text box takes the remaining space above it.
            using (Form form = new Form()) {
                form.Text = "TrackMaker Help";
                form.ClientSize = new System.Drawing.Size(600, 480);
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(text);
                form.Controls.Add(close);
                // Using the Close button as CancelButton lets Escape close the dialog as well.
                // Disposing the form also disposes the text box and button it contains.
                form.CancelButton = close;
                form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Asks for a track file and the XML to write, and runs an import between them, showing its result.
        /// </summary>
        internal void RunImport(string inputFilter, Func<string, string, string> job)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = inputFilter;
            // Cancelling the input dialog ends the import before the output dialog is ever shown.
            if (openFileDialog.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "XML files (*.xml)|*.xml";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
                // The lambda runs only inside Report, so anything the job throws is shown as a
                // message. The job receives the input track path first and the output XML path
                // second.
                Report(() => job(openFileDialog.FileName, saveFileDialog.FileName));
            }
        }

        /// <summary>
        /// Asks for an XML document and the file to write, and runs a conversion of that document, showing its result.
        /// </summary>
        internal void RunConversion(string outputFilter, Func<TrkDsc, string, string> job)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML files (*.xml)|*.xml";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK) {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = outputFilter;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
                Report(() => {
                    TrkDsc doc = new TrkDsc();
                    // Reading the XML inside the lambda means that a failure in ReadXml is also
                    // caught and reported by Report, not thrown out of the click handler.
                    doc.ReadXml(openFileDialog.FileName);
                    return job(doc, saveFileDialog.FileName);
                });
            }
        }

        private void Report(Func<string> job)
        {
            // The job's return value is used directly as the message text, and the form's caption
            // is the message box title.
            try {
                MessageBox.Show(this, job(), Text);
            } catch (Exception ex) {
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        /// <summary>
        /// Imports take the source file first and the XML destination second. Only the file-type
        /// filter and the Module job differ between the two buttons.
        /// </summary>
        private void GplToXml_Click(object sender, System.EventArgs e) { RunImport("GPL track files (*.trk)|*.trk", Module.GplTrkToXml); }
        private void PtfToXml_Click(object sender, System.EventArgs e) { RunImport("PTF files (*.ptf)|*.ptf", Module.ReadPtf); }
        /// <summary>
        /// Every export reads the chosen XML into a fresh TrkDsc first. The GTR, GTL and GTR2
        /// buttons all call Module.WriteGmt with the same .gmt filter, while rFactor uses
        /// WriteRfactorGmt with that filter.
        /// </summary>
        private void XmlToPtf_Click(object sender, System.EventArgs e) { RunConversion("PTF files (*.ptf)|*.ptf", Module.WritePtf); }
        private void XMLto3DS_Click(object sender, System.EventArgs e) { RunConversion("3DS files (*.3ds)|*.3ds", Module.WriteThreeDs); }
        private void XMLtoMTS_Click(object sender, System.EventArgs e) { RunConversion("F1 MTS files (*.mts)|*.mts", Module.WriteMts); }
        private void XMLtorFactor_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteRfactorGmt); }
        private void XmltoGTR_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteGmt); }
        private void XMLtoGTL_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteGmt); }
        private void Write3SE_Click(object sender, System.EventArgs e) { RunConversion("3SE files (*.3se)|*.3se", Module.WriteThreeSe); }
        private void XMLtoGTR2_Click(object sender, System.EventArgs e) { RunConversion("GMT files (*.gmt)|*.gmt", Module.WriteGmt); }
    }
}
