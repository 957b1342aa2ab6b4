namespace ZLogMonitor.Gui
{
  partial class ZLogView
  {
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.PnlTextView = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // PnlTextView
      // 
      this.PnlTextView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PnlTextView.Location = new System.Drawing.Point(0, 0);
      this.PnlTextView.Name = "PnlTextView";
      this.PnlTextView.Size = new System.Drawing.Size(923, 515);
      this.PnlTextView.TabIndex = 0;
      // 
      // ZLogView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PnlTextView);
      this.Name = "ZLogView";
      this.Size = new System.Drawing.Size(923, 515);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel PnlTextView;
  }
}
