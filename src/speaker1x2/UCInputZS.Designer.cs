using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    partial class UCInputZS
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.groupBox3 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label2 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.ucheq1 = new UCHEQ();
            this.ucheq2 = new UCHEQ();
            this.ucheq3 = new UCHEQ();
            this.ucheq4 = new UCHEQ();
            this.ucheq5 = new UCHEQ();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.ucheq6 = new UCHEQ();
            this.ucheq7 = new UCHEQ();
            this.ucheq8 = new UCHEQ();
            this.ucheq9 = new UCHEQ();
            this.lbDrawMouse1 = new LBDrawMDS();
            this.groupBox1 = new GroupBox();
            this.ucInputGain1 = new UCInputGain();
            this.groupBox4 = new GroupBox();
            this.ucInputGain2 = new UCInputGain();
            this.menuStrip1 = new MenuStrip();
            this.loadChannelModeToolStripMenuItem = new ToolStripMenuItem();
            this.aToolStripMenuItem = new ToolStripMenuItem();
            this.bToolStripMenuItem = new ToolStripMenuItem();
            this.cToolStripMenuItem = new ToolStripMenuItem();
            this.dToolStripMenuItem = new ToolStripMenuItem();
            this.btPreset = new Button();
            this.groupBox6 = new GroupBox();
            this.ucDelay1 = new UCDelay();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanel2.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbDrawMouse1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.menuStrip1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btPreset, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox6, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.groupBox4, 3, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new Padding(4, 4, 4, 4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1410, 831);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel1);
            this.groupBox3.Location = new System.Drawing.Point(4, 440);
            this.groupBox3.Margin = new Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(547, 373);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Location EQ";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label14, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label15, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label16, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label17, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label18, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucheq1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucheq2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucheq3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ucheq4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ucheq5, 0, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 25);
            this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(539, 344);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 6);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "#";
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.None;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(73, 6);
            this.label14.Margin = new Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 18);
            this.label14.TabIndex = 1;
            this.label14.Text = "Type";
            // 
            // label15
            // 
            this.label15.Anchor = AnchorStyles.None;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(173, 6);
            this.label15.Margin = new Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 18);
            this.label15.TabIndex = 2;
            this.label15.Text = "Gain";
            // 
            // label16
            // 
            this.label16.Anchor = AnchorStyles.None;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(286, 6);
            this.label16.Margin = new Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 18);
            this.label16.TabIndex = 3;
            this.label16.Text = "Q";
            // 
            // label17
            // 
            this.label17.Anchor = AnchorStyles.None;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(382, 6);
            this.label17.Margin = new Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(26, 18);
            this.label17.TabIndex = 4;
            this.label17.Text = "Fc";
            // 
            // label18
            // 
            this.label18.Anchor = AnchorStyles.None;
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(469, 6);
            this.label18.Margin = new Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 18);
            this.label18.TabIndex = 5;
            this.label18.Text = "En";
            // 
            // ucheq1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ucheq1, 6);
            this.ucheq1.EnabledValue = false;
            this.ucheq1.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq1.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq1.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq1.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq1.Location = new System.Drawing.Point(0, 30);
            this.ucheq1.Margin = new Padding(0, 0, 0, 0);
            this.ucheq1.Name = "ucheq1";
            this.ucheq1.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq1.Size = new System.Drawing.Size(520, 39);
            this.ucheq1.TabIndex = 6;
            this.ucheq1.Title = "L";
            this.ucheq1.TypeValue = 0;
            this.ucheq1.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // ucheq2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ucheq2, 6);
            this.ucheq2.EnabledValue = false;
            this.ucheq2.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq2.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq2.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq2.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq2.Location = new System.Drawing.Point(0, 69);
            this.ucheq2.Margin = new Padding(0, 0, 0, 0);
            this.ucheq2.Name = "ucheq2";
            this.ucheq2.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq2.Size = new System.Drawing.Size(520, 39);
            this.ucheq2.TabIndex = 7;
            this.ucheq2.Title = "M";
            this.ucheq2.TypeValue = 0;
            this.ucheq2.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // ucheq3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ucheq3, 6);
            this.ucheq3.EnabledValue = false;
            this.ucheq3.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq3.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq3.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq3.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq3.Location = new System.Drawing.Point(0, 108);
            this.ucheq3.Margin = new Padding(0, 0, 0, 0);
            this.ucheq3.Name = "ucheq3";
            this.ucheq3.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq3.Size = new System.Drawing.Size(520, 39);
            this.ucheq3.TabIndex = 6;
            this.ucheq3.Title = "H";
            this.ucheq3.TypeValue = 0;
            this.ucheq3.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // ucheq4
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ucheq4, 6);
            this.ucheq4.EnabledValue = false;
            this.ucheq4.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq4.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq4.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq4.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq4.Location = new System.Drawing.Point(0, 147);
            this.ucheq4.Margin = new Padding(0, 0, 0, 0);
            this.ucheq4.Name = "ucheq4";
            this.ucheq4.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq4.Size = new System.Drawing.Size(520, 39);
            this.ucheq4.TabIndex = 7;
            this.ucheq4.Title = "C";
            this.ucheq4.TypeValue = 0;
            this.ucheq4.Visible = false;
            this.ucheq4.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // ucheq5
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.ucheq5, 6);
            this.ucheq5.EnabledValue = false;
            this.ucheq5.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq5.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq5.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq5.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq5.Location = new System.Drawing.Point(0, 186);
            this.ucheq5.Margin = new Padding(0, 0, 0, 0);
            this.ucheq5.Name = "ucheq5";
            this.ucheq5.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq5.Size = new System.Drawing.Size(520, 39);
            this.ucheq5.TabIndex = 9;
            this.ucheq5.Title = "5";
            this.ucheq5.TypeValue = 0;
            this.ucheq5.Visible = false;
            this.ucheq5.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // groupBox2
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(559, 440);
            this.groupBox2.Margin = new Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(697, 387);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mode EQ";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label9, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label10, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label11, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label12, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.label13, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.ucheq6, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ucheq7, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.ucheq8, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.ucheq9, 0, 4);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 25);
            this.tableLayoutPanel3.Margin = new Padding(0, 0, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(689, 358);
            this.tableLayoutPanel3.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.None;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 6);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 18);
            this.label8.TabIndex = 0;
            this.label8.Text = "#";
            // 
            // label9
            // 
            this.label9.Anchor = AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(73, 6);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 18);
            this.label9.TabIndex = 1;
            this.label9.Text = "Type";
            // 
            // label10
            // 
            this.label10.Anchor = AnchorStyles.None;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(173, 6);
            this.label10.Margin = new Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 18);
            this.label10.TabIndex = 2;
            this.label10.Text = "Gain";
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.None;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(286, 6);
            this.label11.Margin = new Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 18);
            this.label11.TabIndex = 3;
            this.label11.Text = "Q";
            // 
            // label12
            // 
            this.label12.Anchor = AnchorStyles.None;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(382, 6);
            this.label12.Margin = new Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(26, 18);
            this.label12.TabIndex = 4;
            this.label12.Text = "Fc";
            // 
            // label13
            // 
            this.label13.Anchor = AnchorStyles.None;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(469, 6);
            this.label13.Margin = new Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 18);
            this.label13.TabIndex = 5;
            this.label13.Text = "En";
            // 
            // ucheq6
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ucheq6, 6);
            this.ucheq6.EnabledValue = false;
            this.ucheq6.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq6.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq6.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq6.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq6.Location = new System.Drawing.Point(0, 30);
            this.ucheq6.Margin = new Padding(0, 0, 0, 0);
            this.ucheq6.Name = "ucheq6";
            this.ucheq6.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq6.Size = new System.Drawing.Size(520, 39);
            this.ucheq6.TabIndex = 9;
            this.ucheq6.Title = "1";
            this.ucheq6.TypeValue = 0;
            this.ucheq6.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // ucheq7
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ucheq7, 6);
            this.ucheq7.EnabledValue = false;
            this.ucheq7.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq7.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq7.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq7.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq7.Location = new System.Drawing.Point(0, 69);
            this.ucheq7.Margin = new Padding(0, 0, 0, 0);
            this.ucheq7.Name = "ucheq7";
            this.ucheq7.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq7.Size = new System.Drawing.Size(520, 39);
            this.ucheq7.TabIndex = 9;
            this.ucheq7.Title = "2";
            this.ucheq7.TypeValue = 0;
            this.ucheq7.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // ucheq8
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ucheq8, 6);
            this.ucheq8.EnabledValue = false;
            this.ucheq8.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq8.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq8.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq8.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq8.Location = new System.Drawing.Point(0, 108);
            this.ucheq8.Margin = new Padding(0, 0, 0, 0);
            this.ucheq8.Name = "ucheq8";
            this.ucheq8.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq8.Size = new System.Drawing.Size(520, 39);
            this.ucheq8.TabIndex = 9;
            this.ucheq8.Title = "3";
            this.ucheq8.TypeValue = 0;
            this.ucheq8.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // ucheq9
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.ucheq9, 6);
            this.ucheq9.EnabledValue = false;
            this.ucheq9.FcValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.ucheq9.GainMax = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ucheq9.GainMin = new decimal(new int[] {
            15,
            0,
            0,
            -2147483648});
            this.ucheq9.GainValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucheq9.Location = new System.Drawing.Point(0, 147);
            this.ucheq9.Margin = new Padding(0, 0, 0, 0);
            this.ucheq9.Name = "ucheq9";
            this.ucheq9.QValue = new decimal(new int[] {
            27,
            0,
            0,
            131072});
            this.ucheq9.Size = new System.Drawing.Size(520, 39);
            this.ucheq9.TabIndex = 9;
            this.ucheq9.Title = "4";
            this.ucheq9.TypeValue = 0;
            this.ucheq9.MyValueChanged += new System.EventHandler(this.uceq_MyValueChanged);
            // 
            // lbDrawMouse1
            // 
            this.lbDrawMouse1.BackColor = Color.Black;
            this.tableLayoutPanel2.SetColumnSpan(this.lbDrawMouse1, 2);
            this.lbDrawMouse1.Dock = DockStyle.Fill;
            this.lbDrawMouse1.Location = new System.Drawing.Point(4, 0);
            this.lbDrawMouse1.Margin = new Padding(4, 0, 4, 0);
            this.lbDrawMouse1.Name = "lbDrawMouse1";
            this.lbDrawMouse1.Size = new System.Drawing.Size(1102, 394);
            this.lbDrawMouse1.TabIndex = 15;
            this.lbDrawMouse1.OnPEQ += new System.EventHandler(this.lbDrawMouse1_OnPEQ);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucInputGain1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(1264, 4);
            this.groupBox1.Margin = new Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(4, 4, 4, 14);
            this.groupBox1.Size = new System.Drawing.Size(142, 386);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gain";
            // 
            // ucInputGain1
            // 
            this.ucInputGain1.DisplayMute = false;
            this.ucInputGain1.DisplayPol = false;
            this.ucInputGain1.Dock = DockStyle.Fill;
            this.ucInputGain1.Foot = "Pol-";
            this.ucInputGain1.Location = new System.Drawing.Point(4, 25);
            this.ucInputGain1.Margin = new Padding(6, 6, 6, 6);
            this.ucInputGain1.Max = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ucInputGain1.Min = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            this.ucInputGain1.MuteChecked = false;
            this.ucInputGain1.Name = "ucInputGain1";
            this.ucInputGain1.Places = 1;
            this.ucInputGain1.PolChecked = false;
            this.ucInputGain1.Size = new System.Drawing.Size(134, 347);
            this.ucInputGain1.TabIndex = 0;
            this.ucInputGain1.Title = "Input(dB)";
            this.ucInputGain1.Value = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ucInputGain2);
            this.groupBox4.Dock = DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(1264, 440);
            this.groupBox4.Margin = new Padding(4, 4, 4, 4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(4, 4, 4, 14);
            this.groupBox4.Size = new System.Drawing.Size(142, 387);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Gain";
            this.groupBox4.Visible = false;
            // 
            // ucInputGain2
            // 
            this.ucInputGain2.DisplayMute = false;
            this.ucInputGain2.DisplayPol = false;
            this.ucInputGain2.Dock = DockStyle.Fill;
            this.ucInputGain2.Foot = "Pol-";
            this.ucInputGain2.Location = new System.Drawing.Point(4, 25);
            this.ucInputGain2.Margin = new Padding(6, 6, 6, 6);
            this.ucInputGain2.Max = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ucInputGain2.Min = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            this.ucInputGain2.MuteChecked = false;
            this.ucInputGain2.Name = "ucInputGain2";
            this.ucInputGain2.Places = 1;
            this.ucInputGain2.PolChecked = false;
            this.ucInputGain2.Size = new System.Drawing.Size(134, 348);
            this.ucInputGain2.TabIndex = 0;
            this.ucInputGain2.Title = "MIX(dB)";
            this.ucInputGain2.Value = new decimal(new int[] {
            60,
            0,
            0,
            -2147483648});
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripMargin = new Padding(2, 2, 0, 2);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.loadChannelModeToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 394);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(555, 36);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // loadChannelModeToolStripMenuItem
            // 
            this.loadChannelModeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aToolStripMenuItem,
            this.bToolStripMenuItem,
            this.cToolStripMenuItem,
            this.dToolStripMenuItem});
            this.loadChannelModeToolStripMenuItem.Name = "loadChannelModeToolStripMenuItem";
            this.loadChannelModeToolStripMenuItem.Size = new System.Drawing.Size(199, 28);
            this.loadChannelModeToolStripMenuItem.Text = "Load Channel Mode";
            // 
            // aToolStripMenuItem
            // 
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            this.aToolStripMenuItem.ShortcutKeyDisplayString = "0";
            this.aToolStripMenuItem.ShowShortcutKeys = false;
            this.aToolStripMenuItem.Size = new System.Drawing.Size(114, 34);
            this.aToolStripMenuItem.Text = "A";
            // 
            // bToolStripMenuItem
            // 
            this.bToolStripMenuItem.Name = "bToolStripMenuItem";
            this.bToolStripMenuItem.ShortcutKeyDisplayString = "1";
            this.bToolStripMenuItem.ShowShortcutKeys = false;
            this.bToolStripMenuItem.Size = new System.Drawing.Size(114, 34);
            this.bToolStripMenuItem.Text = "B";
            // 
            // cToolStripMenuItem
            // 
            this.cToolStripMenuItem.Name = "cToolStripMenuItem";
            this.cToolStripMenuItem.ShortcutKeyDisplayString = "2";
            this.cToolStripMenuItem.ShowShortcutKeys = false;
            this.cToolStripMenuItem.Size = new System.Drawing.Size(114, 34);
            this.cToolStripMenuItem.Text = "C";
            // 
            // dToolStripMenuItem
            // 
            this.dToolStripMenuItem.Name = "dToolStripMenuItem";
            this.dToolStripMenuItem.ShortcutKeyDisplayString = "3";
            this.dToolStripMenuItem.ShowShortcutKeys = false;
            this.dToolStripMenuItem.Size = new System.Drawing.Size(114, 34);
            this.dToolStripMenuItem.Text = "D";
            // 
            // btPreset
            // 
            this.btPreset.Location = new System.Drawing.Point(559, 398);
            this.btPreset.Margin = new Padding(4, 4, 4, 4);
            this.btPreset.Name = "btPreset";
            this.btPreset.Size = new System.Drawing.Size(112, 34);
            this.btPreset.TabIndex = 28;
            this.btPreset.Text = "存档管理";
            this.btPreset.UseVisualStyleBackColor = true;
            this.btPreset.Visible = false;
            this.btPreset.Click += new System.EventHandler(this.btPreset_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ucDelay1);
            this.groupBox6.Location = new System.Drawing.Point(1114, 4);
            this.groupBox6.Margin = new Padding(4, 4, 4, 4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new Padding(4, 4, 4, 4);
            this.groupBox6.Size = new System.Drawing.Size(142, 386);
            this.groupBox6.TabIndex = 30;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Delay";
            this.groupBox6.Visible = false;
            // 
            // ucDelay1
            // 
            this.ucDelay1.Dock = DockStyle.Fill;
            this.ucDelay1.Location = new System.Drawing.Point(4, 25);
            this.ucDelay1.Margin = new Padding(6, 6, 6, 6);
            this.ucDelay1.Max = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.ucDelay1.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ucDelay1.Name = "ucDelay1";
            this.ucDelay1.Places = 1;
            this.ucDelay1.Size = new System.Drawing.Size(134, 357);
            this.ucDelay1.TabIndex = 25;
            this.ucDelay1.Title = "";
            this.ucDelay1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // UCInputZS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "UCInputZS";
            this.Size = new System.Drawing.Size(1410, 831);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private UCHEQ ucheq1;
        private UCHEQ ucheq2;
        private UCHEQ ucheq6;
        private UCHEQ ucheq4;
        private UCHEQ ucheq3;
        private GroupBox groupBox1;
        public UCInputGain ucInputGain1;
        public LBDrawMDS lbDrawMouse1;
        private UCHEQ ucheq7;
        private UCHEQ ucheq8;
        private UCHEQ ucheq9;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private GroupBox groupBox4;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem loadChannelModeToolStripMenuItem;
        private ToolStripMenuItem aToolStripMenuItem;
        private ToolStripMenuItem bToolStripMenuItem;
        private ToolStripMenuItem cToolStripMenuItem;
        private ToolStripMenuItem dToolStripMenuItem;
        public Button btPreset;
        private UCHEQ ucheq5;
        public UCInputGain ucInputGain2;
        private GroupBox groupBox6;
        public UCDelay ucDelay1;
    }
}
