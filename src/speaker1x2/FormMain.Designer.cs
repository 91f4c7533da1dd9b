namespace speaker1x2
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing) frames.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbPort = new System.Windows.Forms.Label();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.btConnect = new System.Windows.Forms.Button();
            this.btOpen = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.pbSend = new System.Windows.Forms.ProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabInput = new System.Windows.Forms.TabPage();
            this.ucInputZS1 = new speaker1x2.UCInputZS();
            this.tabOutput1 = new System.Windows.Forms.TabPage();
            this.ucOutputZS1 = new speaker1x2.UCOutputZS();
            this.tabOutput2 = new System.Windows.Forms.TabPage();
            this.ucOutputZS2 = new speaker1x2.UCOutputZS();
            this.timerRead = new System.Windows.Forms.Timer(this.components);
            this.timerTip = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabInput.SuspendLayout();
            this.tabOutput1.SuspendLayout();
            this.tabOutput2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.lbPort);
            this.flowLayoutPanel1.Controls.Add(this.cbPort);
            this.flowLayoutPanel1.Controls.Add(this.btConnect);
            this.flowLayoutPanel1.Controls.Add(this.btOpen);
            this.flowLayoutPanel1.Controls.Add(this.btSave);
            this.flowLayoutPanel1.Controls.Add(this.pbSend);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1424, 32);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // lbPort
            // 
            this.lbPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbPort.AutoSize = true;
            this.lbPort.Name = "lbPort";
            this.lbPort.TabIndex = 0;
            this.lbPort.Text = "Port:";
            // 
            // cbPort
            // 
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(160, 20);
            this.cbPort.TabIndex = 1;
            // 
            // btConnect
            // 
            this.btConnect.Name = "btConnect";
            this.btConnect.Size = new System.Drawing.Size(90, 26);
            this.btConnect.TabIndex = 2;
            this.btConnect.Text = "Connect";
            this.btConnect.UseVisualStyleBackColor = true;
            this.btConnect.Click += new System.EventHandler(this.btConnect_Click);
            // 
            // btOpen
            // 
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(90, 26);
            this.btOpen.TabIndex = 3;
            this.btOpen.Text = "Open file";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // btSave
            // 
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 26);
            this.btSave.TabIndex = 4;
            this.btSave.Text = "Save file";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // pbSend
            // 
            this.pbSend.Name = "pbSend";
            this.pbSend.Size = new System.Drawing.Size(160, 20);
            this.pbSend.TabIndex = 5;
            this.pbSend.Value = 100;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabInput);
            this.tabControl1.Controls.Add(this.tabOutput1);
            this.tabControl1.Controls.Add(this.tabOutput2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1424, 857);
            this.tabControl1.TabIndex = 1;
            // 
            // tabInput
            // 
            this.tabInput.Controls.Add(this.ucInputZS1);
            this.tabInput.Name = "tabInput";
            this.tabInput.Text = "Input";
            this.tabInput.UseVisualStyleBackColor = true;
            // 
            // ucInputZS1
            // 
            this.ucInputZS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucInputZS1.Name = "ucInputZS1";
            this.ucInputZS1.TabIndex = 0;
            // 
            // tabOutput1
            // 
            this.tabOutput1.Controls.Add(this.ucOutputZS1);
            this.tabOutput1.Name = "tabOutput1";
            this.tabOutput1.Text = "Output 1";
            this.tabOutput1.UseVisualStyleBackColor = true;
            // 
            // ucOutputZS1
            // 
            this.ucOutputZS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOutputZS1.Name = "ucOutputZS1";
            this.ucOutputZS1.TabIndex = 0;
            // 
            // tabOutput2
            // 
            this.tabOutput2.Controls.Add(this.ucOutputZS2);
            this.tabOutput2.Name = "tabOutput2";
            this.tabOutput2.Text = "Output 2";
            this.tabOutput2.UseVisualStyleBackColor = true;
            // 
            // ucOutputZS2
            // 
            this.ucOutputZS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOutputZS2.Name = "ucOutputZS2";
            this.ucOutputZS2.TabIndex = 0;
            // 
            // timerRead
            // 
            this.timerRead.Interval = 20;
            this.timerRead.Tick += new System.EventHandler(this.timerRead_Tick);
            // 
            // timerTip
            // 
            this.timerTip.Interval = 3000;
            this.timerTip.Tick += new System.EventHandler(this.timerTip_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1424, 889);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "FormMain";
            this.Text = "speaker1x2";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabInput.ResumeLayout(false);
            this.tabOutput1.ResumeLayout(false);
            this.tabOutput2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbPort;
        internal System.Windows.Forms.ComboBox cbPort;
        internal System.Windows.Forms.Button btConnect;
        private System.Windows.Forms.Button btOpen;
        private System.Windows.Forms.Button btSave;
        internal System.Windows.Forms.ProgressBar pbSend;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabInput;
        internal UCInputZS ucInputZS1;
        private System.Windows.Forms.TabPage tabOutput1;
        internal UCOutputZS ucOutputZS1;
        private System.Windows.Forms.TabPage tabOutput2;
        internal UCOutputZS ucOutputZS2;
        private System.Windows.Forms.Timer timerRead;
        private System.Windows.Forms.Timer timerTip;
    }
}
