namespace speaker1x2
{
    partial class UCHEQ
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lb_title = new System.Windows.Forms.Label();
            this.nud_gain = new System.Windows.Forms.NumericUpDown();
            this.nud_q = new System.Windows.Forms.NumericUpDown();
            this.nud_fc = new System.Windows.Forms.NumericUpDown();
            this.cb_enabled = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_type = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nud_gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_q)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_fc)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_title
            // 
            this.lb_title.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_title.AutoSize = true;
            this.lb_title.Location = new System.Drawing.Point(110, 69);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(11, 12);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "1";
            // 
            // nud_gain
            // 
            this.nud_gain.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_gain.DecimalPlaces = 1;
            this.nud_gain.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nud_gain.Location = new System.Drawing.Point(302, 64);
            this.nud_gain.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nud_gain.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.nud_gain.Name = "nud_gain";
            this.nud_gain.Size = new System.Drawing.Size(61, 21);
            this.nud_gain.TabIndex = 19;
            this.nud_gain.ValueChanged += new System.EventHandler(this.nud_gain_ValueChanged);
            // 
            // nud_q
            // 
            this.nud_q.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_q.DecimalPlaces = 2;
            this.nud_q.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nud_q.Location = new System.Drawing.Point(369, 64);
            this.nud_q.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nud_q.Minimum = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.nud_q.Name = "nud_q";
            this.nud_q.Size = new System.Drawing.Size(61, 21);
            this.nud_q.TabIndex = 20;
            this.nud_q.Value = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.nud_q.ValueChanged += new System.EventHandler(this.nud_q_ValueChanged);
            // 
            // nud_fc
            // 
            this.nud_fc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nud_fc.Location = new System.Drawing.Point(436, 64);
            this.nud_fc.Maximum = new decimal(new int[] {
            22000,
            0,
            0,
            0});
            this.nud_fc.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nud_fc.Name = "nud_fc";
            this.nud_fc.Size = new System.Drawing.Size(61, 21);
            this.nud_fc.TabIndex = 21;
            this.nud_fc.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nud_fc.ValueChanged += new System.EventHandler(this.nud_fc_ValueChanged);
            // 
            // cb_enabled
            // 
            this.cb_enabled.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_enabled.AutoSize = true;
            this.cb_enabled.Location = new System.Drawing.Point(519, 68);
            this.cb_enabled.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cb_enabled.Name = "cb_enabled";
            this.cb_enabled.Size = new System.Drawing.Size(15, 14);
            this.cb_enabled.TabIndex = 22;
            this.cb_enabled.UseVisualStyleBackColor = true;
            this.cb_enabled.CheckedChanged += new System.EventHandler(this.cb_enabled_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.cb_type, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_title, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nud_q, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.nud_gain, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.nud_fc, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_enabled, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(550, 150);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // cb_type
            // 
            this.cb_type.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_type.FormattingEnabled = true;
            this.cb_type.Location = new System.Drawing.Point(235, 65);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new System.Drawing.Size(61, 20);
            this.cb_type.TabIndex = 23;
            this.cb_type.SelectedIndexChanged += new System.EventHandler(this.cb_type_SelectedIndexChanged);
            // 
            // UCHEQ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCHEQ";
            this.Size = new System.Drawing.Size(550, 150);
            ((System.ComponentModel.ISupportInitialize)(this.nud_gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_q)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_fc)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.NumericUpDown nud_gain;
        private System.Windows.Forms.NumericUpDown nud_q;
        private System.Windows.Forms.NumericUpDown nud_fc;
        private System.Windows.Forms.CheckBox cb_enabled;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cb_type;
    }
}
