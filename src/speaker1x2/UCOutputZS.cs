/*
 * Holds the controls for one output channel: a response graph (lbDrawMouse1), a table of
 * parametric EQ rows, high/low-pass crossover rows, delay, limiter and gain. Edits flow both ways.
 * Dragging a graph point writes its values into the matching row, and editing a row writes into
 * the graph and redraws that point. Either path then raises OnPEQ or OnXover with the row control
 * as sender. List position is the shared key, and the constructor trims the EQ table to five rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace speaker1x2
{
    internal class UCOutputZS : UserControl
    {
        #region Public Events
        /// <summary>
        /// Raised after an EQ change from either the graph or a row; the sender is the UCHEQ row
        /// and the args are null.
        /// </summary>
        public event EventHandler OnPEQ;
        public event EventHandler OnXover;
        /// <summary>
        /// Raised with this control as sender, so listeners read the new value from ucDelay1.
        /// </summary>
        public event EventHandler OnDelay;
        #endregion Public Events

        #region Public Fields
        /// <summary>
        /// EQ rows in order: ListEQs[i] pairs with graph PEQ i and sits in table row i+1, below the
        /// header row. SetEQCount removes entries from the end.
        /// </summary>
        public List<UCHEQ> ListEQs;
        /// <summary>
        /// Index 0 is the low-pass row and index 1 the high-pass row, matching the graph's Xover
        /// indexes.
        /// </summary>
        public List<UCHLpf> ListHLpf;
        #endregion Public Fields

        #region Public Constructors
        public UCOutputZS()
        {
            InitializeComponent();
            init();
        }
        #endregion Public Constructors

        #region Private Methods

        private void init()
        {
            ListEQs = new List<UCHEQ> { ucheq1, ucheq2, ucheq3, ucheq4, ucheq5 ,ucheq6,ucheq7,ucheq8,ucheq9,ucheq10 };
            ListHLpf = new List<UCHLpf> { uchLpf_low, uchLpf_high };

            // Must run after the lists are built, because SetEQCount removes from ListEQs.
            SetEQCount(5);
        }

        #endregion Private Methods

        #region Public Properties

        /// <summary>
        /// Write-only; sets the limit on the graph and on each row still in ListEQs, so rows
        /// removed by SetEQCount keep their old limit.
        /// </summary>
        public float EQGainMax
        {
            set
            {
                lbDrawMouse1.EQGainMax = value;
                ListEQs.ForEach(item => item.GainMax = (decimal)value);
            }
        }

        public float EQGainMin
        {
            set
            {
                lbDrawMouse1.EQGainMin = value;
                ListEQs.ForEach(item => item.GainMin = (decimal)value);
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Only shrinks the table. Row a holds ListEQs[a-1] because row 0 is the header. With 11
        /// rows and count 5, a runs from 10 down to 6, removing ucheq10 through ucheq6. A count at
        /// or above the rows present removes nothing, and working from the bottom keeps earlier
        /// indexes valid.
        /// </summary>
        public void SetEQCount(int count = 5)
        {
            for (int a = tableLayoutPanel3.RowCount - 1; a >= 0 && a > count; a--)
            {
                tableLayoutPanel3.Controls.Remove(ListEQs[a - 1]);
                tableLayoutPanel3.RowStyles.RemoveAt(a);
                tableLayoutPanel3.RowCount -= 1;
                tableLayoutPanel3.Height -= 25;
                ListEQs.RemoveAt(a - 1);
            }
        }

        #endregion Public Methods

        #region Private Event Handlers

        /// <summary>
        /// Graph-to-row path: the point's Index selects the row, and its Fc, gain and Q are
        /// overwritten before listeners are raised.
        /// </summary>
        private void lbDrawMouse1_OnPEQ(object sender, EventArgs e)
        {
            var pt = sender as CEQPoint;
            ListEQs[pt.Index].FcValue = pt.Fc.Value;
            ListEQs[pt.Index].GainValue = (decimal)pt.Gain.Value;
            ListEQs[pt.Index].QValue = (decimal)pt.Q.Value;
            if (OnPEQ != null)
            {
                OnPEQ(ListEQs[pt.Index], null);
            }
        }

        private void lbDrawMouse1_OnXover(object sender, EventArgs e)
        {
            var pt = sender as CHLpfPoint;
            ListHLpf[pt.Index].FcValue = pt.Fc.Value;
            if(OnXover!=null)
            {
                OnXover(ListHLpf[pt.Index], null);
            }
            // Keeps the crossover ordered: a low-pass Fc becomes the high-pass row's upper bound,
            // and a high-pass Fc becomes the low-pass row's lower bound. For example, a low-pass
            // dragged to 8000 stops the high-pass row from going above 8000.
            if(pt.Index==0)
            {
                ListHLpf[1].FcUBound = pt.Fc.Value;
            }
            else
            {
                ListHLpf[0].FcLBound = pt.Fc.Value;
            }
        }

        private void ucDelay1_MyValueChanged(object sender, EventArgs e)
        {
            OnDelay?.Invoke(this,null);
        }

        private void uceq_MyValueChanged(object sender, EventArgs e)
        {
            var sthis = sender as UCHEQ;
            var index = ListEQs.IndexOf(sthis);
            // Rows removed by SetEQCount still have this handler attached but are no longer in
            // ListEQs, so their changes stop here.
            if (index == -1)
            {
                return;
            }
            lbDrawMouse1.PEQs[index].Type.Value = (byte)sthis.TypeValue;
            lbDrawMouse1.PEQs[index].Fc.Value = (uint)sthis.FcValue;
            lbDrawMouse1.PEQs[index].Gain.Value = (float)sthis.GainValue;
            lbDrawMouse1.PEQs[index].Q.Value = (float)sthis.QValue;
            lbDrawMouse1.PEQs[index].Enabled = sthis.EnabledValue;                   
            // Redraws only the point that changed.
            lbDrawMouse1.RefreshPEQ(index);
            if (OnPEQ != null)
            {
                OnPEQ(sthis, null);
            }
        }

        private void uchLpf_MyValueChanged(object sender, EventArgs e)
        {
            var sthis = sender as UCHLpf;
            var index = ListHLpf.IndexOf(sthis);
            if (index == -1)
            {
                return;
            }
            lbDrawMouse1.Xover[index].Type.Value = (byte)sthis.TypeValue;
            lbDrawMouse1.Xover[index].Fc.Value = (uint)sthis.FcValue;
            lbDrawMouse1.Xover[index].EnabledValue = sthis.EnabledValue;
            lbDrawMouse1.RefreshXover(index);
            if (OnXover != null)
            {
                OnXover(sthis, null);
            }

            // Applies the same cross-bounding as the graph path to the two rows.
            if(index==0)
            {
                ListHLpf[1].FcUBound = sthis.FcValue;
            }
            else
            {
                ListHLpf[0].FcLBound = sthis.FcValue;
            }
            // The graph's own Fc bounds are tied only while its EnabledBoundXoverFc flag is set.
            if(lbDrawMouse1.EnabledBoundXoverFc)
            {
                if (index == 0)
                {
                    lbDrawMouse1.Xover[1].Fc.UBound = (uint)sthis.FcValue;
                }
                else
                {
                    lbDrawMouse1.Xover[0].Fc.LBound = (uint)sthis.FcValue;
                }
            }
        }

        #endregion Private Event Handlers

        #region Public Methods
        /// <summary>
        /// Shows or hides the whole PEQ group, rows and headers together.
        /// </summary>
        public void SetEQVisibled(bool visibled)
        {
            groupBox3.Visible = visibled;
        }

        #endregion Public Methods

        private IContainer components = null;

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
            groupBox5 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            uchLpf_high = new UCHLpf();
            uchLpf_low = new UCHLpf();
            groupBox2 = new GroupBox();
            ucInputGain1 = new UCInputGain();
            groupBox1 = new GroupBox();
            ucLimiter1 = new UCLimiter();
            tableLayoutPanel2 = new TableLayoutPanel();
            lbDrawMouse1 = new LBDrawMDS();
            groupBox3 = new GroupBox();
            panel1 = new Panel();
            tableLayoutPanel3 = new TableLayoutPanel();
            ucheq5 = new UCHEQ();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            ucheq1 = new UCHEQ();
            ucheq2 = new UCHEQ();
            ucheq3 = new UCHEQ();
            ucheq4 = new UCHEQ();
            label1 = new Label();
            ucheq7 = new UCHEQ();
            ucheq6 = new UCHEQ();
            label6 = new Label();
            ucheq8 = new UCHEQ();
            ucheq9 = new UCHEQ();
            ucheq10 = new UCHEQ();
            groupBox4 = new GroupBox();
            ucDelay1 = new UCDelay();
            groupBox5.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox3.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            groupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox5
            // 
            tableLayoutPanel2.SetColumnSpan(groupBox5, 2);
            groupBox5.Controls.Add(tableLayoutPanel1);
            groupBox5.Dock = DockStyle.Fill;
            groupBox5.Location = new System.Drawing.Point(4, 431);
            groupBox5.Margin = new Padding(4);
            groupBox5.Name = "groupBox5";
            groupBox5.Padding = new Padding(4);
            groupBox5.Size = new System.Drawing.Size(1132, 126);
            groupBox5.TabIndex = 21;
            groupBox5.TabStop = false;
            groupBox5.Text = "X-over";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(uchLpf_high, 0, 0);
            tableLayoutPanel1.Controls.Add(uchLpf_low, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(4, 25);
            tableLayoutPanel1.Margin = new Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1124, 97);
            tableLayoutPanel1.TabIndex = 18;
            // 
            // uchLpf_high
            // 
            uchLpf_high.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            uchLpf_high.EnabledValue = false;
            uchLpf_high.FcLBound = new decimal(new int[] { 20, 0, 0, 0 });
            uchLpf_high.FcUBound = new decimal(new int[] { 22000, 0, 0, 0 });
            uchLpf_high.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            uchLpf_high.Location = new System.Drawing.Point(6, 9);
            uchLpf_high.Margin = new Padding(6);
            uchLpf_high.Name = "uchLpf_high";
            uchLpf_high.Size = new System.Drawing.Size(1112, 30);
            uchLpf_high.TabIndex = 17;
            uchLpf_high.Title = "[Hi-Pass]";
            uchLpf_high.TypeValue = 0;
            uchLpf_high.MyValueChanged += uchLpf_MyValueChanged;
            // 
            // uchLpf_low
            // 
            uchLpf_low.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            uchLpf_low.EnabledValue = false;
            uchLpf_low.FcLBound = new decimal(new int[] { 20, 0, 0, 0 });
            uchLpf_low.FcUBound = new decimal(new int[] { 22000, 0, 0, 0 });
            uchLpf_low.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            uchLpf_low.Location = new System.Drawing.Point(6, 56);
            uchLpf_low.Margin = new Padding(6);
            uchLpf_low.Name = "uchLpf_low";
            uchLpf_low.Size = new System.Drawing.Size(1112, 32);
            uchLpf_low.TabIndex = 16;
            uchLpf_low.Title = "[Lo-Pass]";
            uchLpf_low.TypeValue = 0;
            uchLpf_low.MyValueChanged += uchLpf_MyValueChanged;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(ucInputGain1);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(1279, 431);
            groupBox2.Margin = new Padding(4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(4);
            tableLayoutPanel2.SetRowSpan(groupBox2, 2);
            groupBox2.Size = new System.Drawing.Size(127, 396);
            groupBox2.TabIndex = 19;
            groupBox2.TabStop = false;
            groupBox2.Text = "Gain";
            // 
            // ucInputGain1
            // 
            ucInputGain1.DisplayMute = true;
            ucInputGain1.DisplayPol = true;
            ucInputGain1.Dock = DockStyle.Fill;
            ucInputGain1.Foot = "Pol+";
            ucInputGain1.Location = new System.Drawing.Point(4, 25);
            ucInputGain1.Margin = new Padding(6);
            ucInputGain1.Max = new decimal(new int[] { 10, 0, 0, 0 });
            ucInputGain1.Min = new decimal(new int[] { 60, 0, 0, int.MinValue });
            ucInputGain1.MuteChecked = false;
            ucInputGain1.Name = "ucInputGain1";
            ucInputGain1.Places = 1;
            ucInputGain1.PolChecked = false;
            ucInputGain1.Size = new System.Drawing.Size(119, 367);
            ucInputGain1.TabIndex = 1;
            ucInputGain1.Title = "Output(dB)";
            ucInputGain1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(ucLimiter1);
            groupBox1.Location = new System.Drawing.Point(635, 565);
            groupBox1.Margin = new Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new System.Drawing.Size(501, 261);
            groupBox1.TabIndex = 18;
            groupBox1.TabStop = false;
            groupBox1.Text = "Limiter";
            // 
            // ucLimiter1
            // 
            ucLimiter1.AttackValue = new decimal(new int[] { 1, 0, 0, 0 });
            ucLimiter1.Dock = DockStyle.Fill;
            ucLimiter1.EnabledValue = false;
            ucLimiter1.Location = new System.Drawing.Point(4, 25);
            ucLimiter1.Margin = new Padding(6);
            ucLimiter1.Name = "ucLimiter1";
            ucLimiter1.RatioValue = new decimal(new int[] { 1, 0, 0, 0 });
            ucLimiter1.ReleaseValue = new decimal(new int[] { 10, 0, 0, 0 });
            ucLimiter1.Size = new System.Drawing.Size(493, 232);
            ucLimiter1.TabIndex = 0;
            ucLimiter1.ThresholeValue = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135F));
            tableLayoutPanel2.Controls.Add(groupBox2, 3, 1);
            tableLayoutPanel2.Controls.Add(groupBox5, 0, 1);
            tableLayoutPanel2.Controls.Add(lbDrawMouse1, 0, 0);
            tableLayoutPanel2.Controls.Add(groupBox3, 0, 2);
            tableLayoutPanel2.Controls.Add(groupBox1, 1, 2);
            tableLayoutPanel2.Controls.Add(groupBox4, 2, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 270F));
            tableLayoutPanel2.Size = new System.Drawing.Size(1410, 831);
            tableLayoutPanel2.TabIndex = 28;
            // 
            // lbDrawMouse1
            // 
            lbDrawMouse1.AutoSize = true;
            lbDrawMouse1.BackColor = System.Drawing.Color.Black;
            tableLayoutPanel2.SetColumnSpan(lbDrawMouse1, 4);
            lbDrawMouse1.Dock = DockStyle.Fill;
            lbDrawMouse1.Location = new System.Drawing.Point(4, 0);
            lbDrawMouse1.Margin = new Padding(4, 0, 4, 0);
            lbDrawMouse1.Name = "lbDrawMouse1";
            lbDrawMouse1.Size = new System.Drawing.Size(1402, 427);
            lbDrawMouse1.TabIndex = 23;
            lbDrawMouse1.OnPEQ += lbDrawMouse1_OnPEQ;
            lbDrawMouse1.OnXover += lbDrawMouse1_OnXover;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(panel1);
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new System.Drawing.Point(4, 565);
            groupBox3.Margin = new Padding(4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(4);
            groupBox3.Size = new System.Drawing.Size(623, 262);
            groupBox3.TabIndex = 24;
            groupBox3.TabStop = false;
            groupBox3.Text = "PEQ";
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(tableLayoutPanel3);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(4, 25);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(615, 233);
            panel1.TabIndex = 23;
            //
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 7;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(ucheq5, 0, 5);
            tableLayoutPanel3.Controls.Add(label2, 1, 0);
            tableLayoutPanel3.Controls.Add(label3, 2, 0);
            tableLayoutPanel3.Controls.Add(label4, 3, 0);
            tableLayoutPanel3.Controls.Add(label5, 4, 0);
            tableLayoutPanel3.Controls.Add(ucheq1, 0, 1);
            tableLayoutPanel3.Controls.Add(ucheq2, 0, 2);
            tableLayoutPanel3.Controls.Add(ucheq3, 0, 3);
            tableLayoutPanel3.Controls.Add(ucheq4, 0, 4);
            tableLayoutPanel3.Controls.Add(label1, 0, 0);
            tableLayoutPanel3.Controls.Add(ucheq7, 0, 7);
            tableLayoutPanel3.Controls.Add(ucheq6, 0, 6);
            tableLayoutPanel3.Controls.Add(label6, 5, 0);
            tableLayoutPanel3.Controls.Add(ucheq8, 0, 8);
            tableLayoutPanel3.Controls.Add(ucheq9, 0, 9);
            tableLayoutPanel3.Controls.Add(ucheq10, 0, 10);
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 11;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 39F));
            tableLayoutPanel3.Size = new System.Drawing.Size(535, 416);
            tableLayoutPanel3.TabIndex = 22;
            // 
            // ucheq5
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq5, 6);
            ucheq5.EnabledValue = false;
            ucheq5.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq5.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq5.Location = new System.Drawing.Point(0, 186);
            ucheq5.Margin = new Padding(0);
            ucheq5.Name = "ucheq5";
            ucheq5.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq5.Size = new System.Drawing.Size(520, 34);
            ucheq5.TabIndex = 13;
            ucheq5.Title = "5";
            ucheq5.TypeValue = 0;
            ucheq5.MyValueChanged += uceq_MyValueChanged;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.None;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(73, 6);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(44, 18);
            label2.TabIndex = 1;
            label2.Text = "Type";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.None;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(173, 6);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(44, 18);
            label3.TabIndex = 2;
            label3.Text = "Gain";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.None;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(286, 6);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(17, 18);
            label4.TabIndex = 3;
            label4.Text = "Q";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.None;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(382, 6);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(26, 18);
            label5.TabIndex = 4;
            label5.Text = "Fc";
            // 
            // ucheq1
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq1, 6);
            ucheq1.EnabledValue = false;
            ucheq1.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq1.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq1.Location = new System.Drawing.Point(0, 30);
            ucheq1.Margin = new Padding(0);
            ucheq1.Name = "ucheq1";
            ucheq1.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq1.Size = new System.Drawing.Size(520, 39);
            ucheq1.TabIndex = 6;
            ucheq1.Title = "1";
            ucheq1.TypeValue = 0;
            ucheq1.MyValueChanged += uceq_MyValueChanged;
            // 
            // ucheq2
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq2, 6);
            ucheq2.EnabledValue = false;
            ucheq2.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq2.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq2.Location = new System.Drawing.Point(0, 69);
            ucheq2.Margin = new Padding(0);
            ucheq2.Name = "ucheq2";
            ucheq2.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq2.Size = new System.Drawing.Size(520, 39);
            ucheq2.TabIndex = 7;
            ucheq2.Title = "2";
            ucheq2.TypeValue = 0;
            ucheq2.MyValueChanged += uceq_MyValueChanged;
            // 
            // ucheq3
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq3, 6);
            ucheq3.EnabledValue = false;
            ucheq3.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq3.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq3.Location = new System.Drawing.Point(0, 108);
            ucheq3.Margin = new Padding(0);
            ucheq3.Name = "ucheq3";
            ucheq3.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq3.Size = new System.Drawing.Size(520, 39);
            ucheq3.TabIndex = 8;
            ucheq3.Title = "3";
            ucheq3.TypeValue = 0;
            ucheq3.MyValueChanged += uceq_MyValueChanged;
            // 
            // ucheq4
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq4, 6);
            ucheq4.EnabledValue = false;
            ucheq4.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq4.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq4.Location = new System.Drawing.Point(0, 147);
            ucheq4.Margin = new Padding(0);
            ucheq4.Name = "ucheq4";
            ucheq4.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq4.Size = new System.Drawing.Size(520, 39);
            ucheq4.TabIndex = 9;
            ucheq4.Title = "4";
            ucheq4.TypeValue = 0;
            ucheq4.MyValueChanged += uceq_MyValueChanged;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.None;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 6);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 18);
            label1.TabIndex = 0;
            label1.Text = "#";
            // 
            // ucheq7
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq7, 6);
            ucheq7.EnabledValue = false;
            ucheq7.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq7.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq7.Location = new System.Drawing.Point(0, 264);
            ucheq7.Margin = new Padding(0);
            ucheq7.Name = "ucheq7";
            ucheq7.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq7.Size = new System.Drawing.Size(520, 34);
            ucheq7.TabIndex = 13;
            ucheq7.Title = "7";
            ucheq7.TypeValue = 0;
            ucheq7.MyValueChanged += uceq_MyValueChanged;
            // 
            // ucheq6
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq6, 6);
            ucheq6.EnabledValue = false;
            ucheq6.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq6.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq6.Location = new System.Drawing.Point(0, 225);
            ucheq6.Margin = new Padding(0);
            ucheq6.Name = "ucheq6";
            ucheq6.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq6.Size = new System.Drawing.Size(520, 34);
            ucheq6.TabIndex = 13;
            ucheq6.Title = "6";
            ucheq6.TypeValue = 0;
            ucheq6.MyValueChanged += uceq_MyValueChanged;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.None;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(472, 6);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(26, 18);
            label6.TabIndex = 14;
            label6.Text = "En";
            // 
            // ucheq8
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq8, 6);
            ucheq8.EnabledValue = false;
            ucheq8.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq8.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq8.Location = new System.Drawing.Point(0, 303);
            ucheq8.Margin = new Padding(0);
            ucheq8.Name = "ucheq8";
            ucheq8.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq8.Size = new System.Drawing.Size(520, 34);
            ucheq8.TabIndex = 13;
            ucheq8.Title = "8";
            ucheq8.TypeValue = 0;
            ucheq8.MyValueChanged += uceq_MyValueChanged;
            // 
            // ucheq9
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq9, 6);
            ucheq9.EnabledValue = false;
            ucheq9.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq9.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq9.Location = new System.Drawing.Point(0, 342);
            ucheq9.Margin = new Padding(0);
            ucheq9.Name = "ucheq9";
            ucheq9.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq9.Size = new System.Drawing.Size(520, 34);
            ucheq9.TabIndex = 13;
            ucheq9.Title = "9";
            ucheq9.TypeValue = 0;
            ucheq9.MyValueChanged += uceq_MyValueChanged;
            // 
            // ucheq10
            // 
            tableLayoutPanel3.SetColumnSpan(ucheq10, 6);
            ucheq10.EnabledValue = false;
            ucheq10.FcValue = new decimal(new int[] { 20, 0, 0, 0 });
            ucheq10.GainValue = new decimal(new int[] { 0, 0, 0, 0 });
            ucheq10.Location = new System.Drawing.Point(0, 381);
            ucheq10.Margin = new Padding(0);
            ucheq10.Name = "ucheq10";
            ucheq10.QValue = new decimal(new int[] { 27, 0, 0, 131072 });
            ucheq10.Size = new System.Drawing.Size(520, 34);
            ucheq10.TabIndex = 13;
            ucheq10.Title = "10";
            ucheq10.TypeValue = 0;
            ucheq10.MyValueChanged += uceq_MyValueChanged;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(ucDelay1);
            groupBox4.Dock = DockStyle.Fill;
            groupBox4.Location = new System.Drawing.Point(1144, 431);
            groupBox4.Margin = new Padding(4);
            groupBox4.Name = "groupBox4";
            groupBox4.Padding = new Padding(4);
            tableLayoutPanel2.SetRowSpan(groupBox4, 2);
            groupBox4.Size = new System.Drawing.Size(127, 396);
            groupBox4.TabIndex = 26;
            groupBox4.TabStop = false;
            groupBox4.Text = "Delay";
            // 
            // ucDelay1
            // 
            ucDelay1.Dock = DockStyle.Fill;
            ucDelay1.Location = new System.Drawing.Point(4, 25);
            ucDelay1.Margin = new Padding(6);
            ucDelay1.Max = new decimal(new int[] { 16, 0, 0, 0 });
            ucDelay1.Min = new decimal(new int[] { 0, 0, 0, 0 });
            ucDelay1.Name = "ucDelay1";
            ucDelay1.Places = 1;
            ucDelay1.Size = new System.Drawing.Size(119, 367);
            ucDelay1.TabIndex = 25;
            ucDelay1.Title = "";
            ucDelay1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            ucDelay1.MyValueChanged += ucDelay1_MyValueChanged;
            // 
            // UCOutputZS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel2);
            Margin = new Padding(4);
            Name = "UCOutputZS";
            Size = new System.Drawing.Size(1410, 831);
            groupBox5.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            groupBox3.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            groupBox4.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion 组件设计器生成的代码

        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel1;
        public UCLimiter ucLimiter1;
        private GroupBox groupBox2;
        public UCHLpf uchLpf_low;
        public UCHLpf uchLpf_high;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        public UCInputGain ucInputGain1;
        /// <summary>
        /// The graph that both sync paths read and write. It is public, like the limiter, gain and
        /// delay controls.
        /// </summary>
        public LBDrawMDS lbDrawMouse1;
        private GroupBox groupBox3;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private UCHEQ ucheq1;
        private UCHEQ ucheq2;
        private UCHEQ ucheq3;
        private UCHEQ ucheq4;
        private GroupBox groupBox4;
        public UCDelay ucDelay1;
        private UCHEQ ucheq5;
        private Panel panel1;
        private UCHEQ ucheq7;
        private UCHEQ ucheq6;
        private Label label6;
        private UCHEQ ucheq8;
        private UCHEQ ucheq9;
        private UCHEQ ucheq10;
    }
}
