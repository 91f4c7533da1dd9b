/*
 * Shows one labelled horizontal slider with a title, a track bar and a numeric box that mirror the
 * same value. The track bar holds the value multiplied by ten to the power of the decimal places,
 * so it can step through fractions in integers. User edits in either control raise MyValueChanged,
 * while values assigned through Value do not.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    internal class UCLim : UserControl
    {
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        protected TrackBar tb_value;
        protected NumericUpDown nud_value;
        protected Label lb_title;

        public event EventHandler MyValueChanged;
        /// <summary>
        /// False only while the Value setter writes the numeric box, which keeps MyValueChanged
        /// from firing on programmatic updates.
        /// </summary>
        private bool raise = true;

        public UCLim()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return lb_title.Text; }
            set { lb_title.Text = value; }
        }

        public int Places
        {
            get { return nud_value.DecimalPlaces; }
            set
            {
                nud_value.DecimalPlaces = value;
                decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);
                nud_value.Increment = 1 / _multi;

                // Reapplying the bounds recomputes the track bar range under the new scale, e.g.
                // Max 5 at 2 places becomes 500.
                Max = Max;
                Min = Min;
            }
        }

        public decimal Max
        {
            get { return nud_value.Maximum; }
            set
            {
                decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);

                // A maximum below the current minimum first drops the minimum to one unit under
                // it, so Minimum stays below Maximum.
                if (nud_value.Minimum > value)
                {
                    nud_value.Minimum = value - 1;
                    tb_value.Minimum = (int)(nud_value.Minimum * _multi);
                }

                nud_value.Maximum = value;
                tb_value.Maximum = (int)(nud_value.Maximum * _multi);
            }
        }

        public decimal Min
        {
            get { return nud_value.Minimum; }
            set
            {
                decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);

                if (nud_value.Maximum < value)
                {
                    nud_value.Maximum = value + 1;
                    tb_value.Maximum = (int)(nud_value.Maximum * _multi);
                }

                nud_value.Minimum = value;
                tb_value.Minimum = (int)(nud_value.Minimum * _multi);
            }
        }

        public decimal Value
        {
            get { return nud_value.Value; }
            set
            {
                // Clamps to the current range, so a value outside it is pinned to the nearest
                // bound.
                decimal _v = Math.Max(nud_value.Minimum, value);
                _v = Math.Min(nud_value.Maximum, _v);

                raise = false;
                nud_value.Value = _v;
                raise = true;
            }
        }

        private void tb_value_Scroll(object sender, EventArgs e)
        {
            decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);
            // Divides the integer track position by the scale, e.g. 37 at one place gives 3.7.
            // Feeding it to the numeric box raises the event through nud_value_ValueChanged.
            decimal _v = (decimal)tb_value.Value / _multi;
            nud_value.Value = _v;
        }

        private void nud_value_ValueChanged(object sender, EventArgs e)
        {
            decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);
            // Scales the decimal back up and truncates it with the int cast, e.g. 3.7 at one place
            // becomes track position 37.
            decimal _v = nud_value.Value * _multi;
            tb_value.Value = (int)_v;

            raiseEvent();
        }

        private void raiseEvent()
        {
            if (!raise)
                return;

            if (MyValueChanged != null)
                MyValueChanged(this, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses one row of three columns for the title, a stretching track bar without ticks, and
        /// the numeric box.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_value = new System.Windows.Forms.TrackBar();
            this.nud_value = new System.Windows.Forms.NumericUpDown();
            this.lb_title = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_value)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lb_title, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nud_value, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_value, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(265, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tb_value
            // 
            this.tb_value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_value.AutoSize = false;
            this.tb_value.Location = new System.Drawing.Point(41, 62);
            this.tb_value.Name = "tb_value";
            this.tb_value.Size = new System.Drawing.Size(154, 25);
            this.tb_value.TabIndex = 5;
            this.tb_value.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tb_value.Scroll += new System.EventHandler(this.tb_value_Scroll);
            // 
            // nud_value
            // 
            this.nud_value.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nud_value.Location = new System.Drawing.Point(201, 64);
            this.nud_value.Name = "nud_value";
            this.nud_value.Size = new System.Drawing.Size(61, 21);
            this.nud_value.TabIndex = 6;
            this.nud_value.ValueChanged += new System.EventHandler(this.nud_value_ValueChanged);
            // 
            // lb_title
            // 
            this.lb_title.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_title.AutoSize = true;
            this.lb_title.BackColor = System.Drawing.Color.Transparent;
            this.lb_title.Location = new System.Drawing.Point(3, 69);
            this.lb_title.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(35, 12);
            this.lb_title.TabIndex = 7;
            this.lb_title.Text = "Input";
            // 
            // UCLim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCLim";
            this.Size = new System.Drawing.Size(265, 150);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_value)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
