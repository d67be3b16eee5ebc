namespace AplicacionReportes
{
    partial class frmRptHojaDeRuta
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRptHojaDeRuta));
            this.visorCR = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // visorCR
            // 
            this.visorCR.ActiveViewIndex = -1;
            this.visorCR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.visorCR.Cursor = System.Windows.Forms.Cursors.Default;
            this.visorCR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visorCR.Location = new System.Drawing.Point(0, 0);
            this.visorCR.Name = "visorCR";
            this.visorCR.Size = new System.Drawing.Size(794, 636);
            this.visorCR.TabIndex = 0;
            this.visorCR.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            // 
            // frmRptHojaDeRuta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 636);
            this.Controls.Add(this.visorCR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRptHojaDeRuta";
            this.Text = "Hoja de ruta";
            this.ResumeLayout(false);
        }

        private CrystalDecisions.Windows.Forms.CrystalReportViewer visorCR;
    }
}
