/*
 * Builds a vertical gain strip with a title label, a vertical track bar, a numeric box, and mute
 * and polarity toggle buttons. The track bar and the numeric box show one value, and the track bar
 * holds it multiplied by ten to the power of the decimal places so it can work in integers. A user
 * change to the numeric box or the track bar, or a click on either toggle, raises MyValueChanged.
 * Values assigned through Value are kept silent by the raise flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    internal class UCInputGain : UserControl
    {
        private IContainer components;

        protected TableLayoutPanel tableLayoutPanel1;
        protected Label lb_title;
        protected TrackBar tb_value;
        protected NumericUpDown nud_value;
        private CheckBox cb_pol;
        private CheckBox chbMute;
        /// <summary>
        /// Raised with null event args, so listeners read the new state back through Value,
        /// PolChecked and MuteChecked.
        /// </summary>
        public event EventHandler MyValueChanged;
        /// <summary>
        /// Cleared only while the Value setter writes the numeric box, so programmatic updates are
        /// not reported back to listeners.
        /// </summary>
        private bool raise = true;

        public UCInputGain()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            // CheckedChanged only repaints the button, and the event is raised from Click instead,
            // so setting PolChecked or MuteChecked in code changes the look without notifying
            // listeners.
            cb_pol.CheckedChanged += delegate (object sender, EventArgs e)
            {
                if (cb_pol.Checked)
                {
                    cb_pol.Text = "Pol-";
                    cb_pol.BackColor = Color.Gold;
                }
                else
                {
                    cb_pol.Text = "Pol+";
                    cb_pol.BackColor = this.BackColor;
                }
            };
            cb_pol.Click += (sender, e) => raiseEvent();

            chbMute.CheckedChanged += delegate (object sender, EventArgs e)
            {
                if (chbMute.Checked)
                {
                    chbMute.Text = "Mute";
                    chbMute.BackColor = Color.Red;
                }
                else
                {
                    chbMute.Text = "Unmute";
                    chbMute.BackColor = this.BackColor;
                }
            };
            chbMute.Click += (sender, e) => raiseEvent();
        }

        public string Title
        {
            get { return lb_title.Text; }
            set { lb_title.Text = value; }
        }

        public bool DisplayPol
        {
            get { return cb_pol.Visible; }
            set { cb_pol.Visible = value; }
        }

        public bool DisplayMute
        {
            get { return chbMute.Visible; }
            set { chbMute.Visible = value; }
        }

        public string Foot
        {
            get { return cb_pol.Text; }
            set { cb_pol.Text = value; }
        }

        public int Places
        {
            get { return nud_value.DecimalPlaces; }
            // Increment becomes one step in the last shown digit, e.g. 2 places gives 0.01.
            // Reassigning Max and Min then rescales the track bar range, so Max 10 becomes a track
            // bar maximum of 1000.
            set
            {
                nud_value.DecimalPlaces = value;
                decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);
                nud_value.Increment = 1 / _multi;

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

                // A new maximum below the current minimum first pushes the minimum one unit under
                // it, e.g. Min 0 with Max set to -5 gives Min -6 and Max -5.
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

                // Mirrors the Max setter: a minimum above the current maximum first lifts the
                // maximum to one unit above it.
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
                // Out-of-range input is clamped to the nearest bound, e.g. 20 with range -10..12
                // becomes 12.
                decimal _v = Math.Max(nud_value.Minimum, value);
                _v = Math.Min(nud_value.Maximum, _v);

                raise = false;
                nud_value.Value = _v;
                raise = true;
            }
        }

        public bool PolChecked
        {
            get { return cb_pol.Checked; }
            set { cb_pol.Checked = value; }
        }

        public bool MuteChecked
        {
            get { return chbMute.Checked; }
            set { chbMute.Checked = value; }
        }

        private void tb_value_Scroll(object sender, EventArgs e)
        {
            decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);
            // Turns the integer track position back into a decimal, e.g. 125 with one decimal
            // place gives 12.5. Assigning it fires nud_value_ValueChanged, which raises the event.
            decimal _v = (decimal)tb_value.Value / _multi;
            nud_value.Value = _v;
        }

        private void nud_value_ValueChanged(object sender, EventArgs e)
        {
            decimal _multi = (decimal)Math.Pow(10, nud_value.DecimalPlaces);
            decimal _v = nud_value.Value * _multi;
            // The cast to int truncates toward zero, e.g. 12.5 with one place is scaled to 125.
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
        /// Five rows hold the title, the track bar, the numeric box, mute and polarity, and only
        /// the track bar row stretches with the control's height.
        /// </summary>
        protected void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nud_value = new System.Windows.Forms.NumericUpDown();
            this.lb_title = new System.Windows.Forms.Label();
            this.tb_value = new System.Windows.Forms.TrackBar();
            this.chbMute = new System.Windows.Forms.CheckBox();
            this.cb_pol = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.nud_value, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lb_title, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_value, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chbMute, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cb_pol, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(150, 265);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // nud_value
            // 
            this.nud_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nud_value.Location = new System.Drawing.Point(4, 184);
            this.nud_value.Margin = new System.Windows.Forms.Padding(4);
            this.nud_value.Name = "nud_value";
            this.nud_value.Size = new System.Drawing.Size(142, 21);
            this.nud_value.TabIndex = 5;
            this.nud_value.ValueChanged += new System.EventHandler(this.nud_value_ValueChanged);
            // 
            // lb_title
            // 
            this.lb_title.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_title.AutoSize = true;
            this.lb_title.BackColor = System.Drawing.Color.Transparent;
            this.lb_title.Location = new System.Drawing.Point(57, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(35, 12);
            this.lb_title.TabIndex = 3;
            this.lb_title.Text = "Input";
            // 
            // tb_value
            // 
            this.tb_value.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tb_value.AutoSize = false;
            this.tb_value.Location = new System.Drawing.Point(60, 15);
            this.tb_value.Name = "tb_value";
            this.tb_value.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tb_value.Size = new System.Drawing.Size(30, 162);
            this.tb_value.TabIndex = 4;
            this.tb_value.TickFrequency = 50;
            this.tb_value.Scroll += new System.EventHandler(this.tb_value_Scroll);
            // 
            // chbMute
            // 
            this.chbMute.Appearance = System.Windows.Forms.Appearance.Button;
            this.chbMute.AutoSize = true;
            this.chbMute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chbMute.Location = new System.Drawing.Point(3, 212);
            this.chbMute.Name = "chbMute";
            this.chbMute.Size = new System.Drawing.Size(144, 22);
            this.chbMute.TabIndex = 6;
            this.chbMute.Text = "Unmute";
            this.chbMute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chbMute.UseVisualStyleBackColor = true;
            // 
            // cb_pol
            // 
            this.cb_pol.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_pol.AutoSize = true;
            this.cb_pol.BackColor = System.Drawing.SystemColors.Control;
            this.cb_pol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_pol.Location = new System.Drawing.Point(3, 240);
            this.cb_pol.Name = "cb_pol";
            this.cb_pol.Size = new System.Drawing.Size(144, 22);
            this.cb_pol.TabIndex = 6;
            this.cb_pol.Text = "Pol+";
            this.cb_pol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_pol.UseVisualStyleBackColor = false;
            // 
            // UCInputGain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCInputGain";
            this.Size = new System.Drawing.Size(150, 265);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_value)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
