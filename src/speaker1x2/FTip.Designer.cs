namespace speaker1x2
{
    partial class FTip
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lb_tip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_tip
            // 
            this.lb_tip.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lb_tip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_tip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_tip.Location = new System.Drawing.Point(0, 0);
            this.lb_tip.Name = "lb_tip";
            this.lb_tip.Size = new System.Drawing.Size(325, 80);
            this.lb_tip.TabIndex = 0;
            this.lb_tip.Text = "label1";
            this.lb_tip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(325, 80);
            this.Controls.Add(this.lb_tip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FTip";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTip";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lb_tip;
    }
}
