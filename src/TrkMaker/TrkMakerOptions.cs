/*
 * A modal options dialog with three check boxes, each mapped to a registry setting. On load, each
 * box is ticked when its setting reads non-zero, with 0 as the default when it is missing. When
 * the dialog closes with OK, the three boxes are written back as 1 or 0.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TrkMaker
{
	public partial class TrkMakerOptions : Form
    {
        private CheckBox CheckTsoXYZ;
        private Button ButtonOK;
        private Button ButtonCancel;
        private CheckBox CheckGPL;
        private CheckBox AutoMaterialNames;
        private System.ComponentModel.Container components;

        /// <summary>Setting names of the three options, read by the jobs they name.</summary>
        public const string TsoXYZSetting = "TsoXYZ";
        public const string GplTrkSetting = "GplTrk";
        public const string AutoMaterialNamesSetting = "AutoMaterialNames";

        public TrkMakerOptions()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            CheckTsoXYZ = new System.Windows.Forms.CheckBox();
            ButtonOK = new System.Windows.Forms.Button();
            ButtonCancel = new System.Windows.Forms.Button();
            CheckGPL = new System.Windows.Forms.CheckBox();
            AutoMaterialNames = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // CheckTsoXYZ
            // 
            CheckTsoXYZ.Location = new System.Drawing.Point(24, 32);
            CheckTsoXYZ.Name = "CheckTsoXYZ";
            CheckTsoXYZ.Size = new System.Drawing.Size(216, 16);
            CheckTsoXYZ.TabIndex = 0;
            CheckTsoXYZ.Text = "Read PTF TSO Coordinates as XYZ";
            // 
            // ButtonOK
            // 
            ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            ButtonOK.Location = new System.Drawing.Point(256, 24);
            ButtonOK.Name = "ButtonOK";
            ButtonOK.TabIndex = 1;
            ButtonOK.Text = "OK";
            // 
            // ButtonCancel
            // 
            ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            ButtonCancel.Location = new System.Drawing.Point(256, 56);
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.TabIndex = 2;
            ButtonCancel.Text = "Cancel";
            // 
            // CheckGPL
            // 
            CheckGPL.Location = new System.Drawing.Point(24, 72);
            CheckGPL.Name = "CheckGPL";
            CheckGPL.Size = new System.Drawing.Size(192, 16);
            CheckGPL.TabIndex = 3;
            CheckGPL.Text = "GPL .TRK create by GPLTRK";
            // 
            // AutoMaterialNames
            // 
            AutoMaterialNames.Location = new System.Drawing.Point(24, 104);
            AutoMaterialNames.Name = "AutoMaterialNames";
            AutoMaterialNames.Size = new System.Drawing.Size(216, 24);
            AutoMaterialNames.TabIndex = 4;
            AutoMaterialNames.Text = "Auto generate material names";
            // 
            // TrkMakerOptions
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(344, 142);
            Controls.Add(AutoMaterialNames);
            Controls.Add(CheckGPL);
            Controls.Add(ButtonCancel);
            Controls.Add(ButtonOK);
            Controls.Add(CheckTsoXYZ);
            Name = "TrkMakerOptions";
            this.Text = "TrkMakerOptions";
            Closing += new System.ComponentModel.CancelEventHandler(TrkMakerOptions_Closing);
            Load += new System.EventHandler(TrkMakerOptions_Load);
            Closed += new System.EventHandler(TrkMakerOptions_Closed);
            ResumeLayout(false);
        }

        private void TrkMakerOptions_Load(object sender, System.EventArgs e)
        {
            // A stored value of 2 also shows as ticked, but saving writes back only 1 or 0.
            CheckTsoXYZ.Checked = Module.ReadRegistrySetting(TsoXYZSetting, 0) != 0;
            CheckGPL.Checked = Module.ReadRegistrySetting(GplTrkSetting, 0) != 0;
            AutoMaterialNames.Checked = Module.ReadRegistrySetting(AutoMaterialNamesSetting, 0) != 0;
        }

        private void TrkMakerOptions_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Settings are written only on OK. Cancel or closing the window leaves DialogResult
            // other than OK, so the values stored in the registry stay unchanged.
            if (DialogResult == DialogResult.OK) {
                Module.WriteRegistrySetting(TsoXYZSetting, CheckTsoXYZ.Checked ? 1 : 0);
                Module.WriteRegistrySetting(GplTrkSetting, CheckGPL.Checked ? 1 : 0);
                Module.WriteRegistrySetting(AutoMaterialNamesSetting, AutoMaterialNames.Checked ? 1 : 0);
            }
        }

        private void TrkMakerOptions_Closed(object sender, System.EventArgs e)
        {
        }
    }
}
