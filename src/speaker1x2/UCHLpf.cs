/*
 * A WinForms user control that edits one filter stage: a type chosen from a fixed list of sixteen
 * names, a cutoff frequency and an enabled flag. The frequency appears both in a numeric box and
 * on a track bar whose integer position is the base-10 log of the frequency times 1E+8, so
 * dragging moves through 20–22000 logarithmically. Scrolling writes the numeric box, and the box's
 * change handler moves the slider back and raises MyValueChanged. The TypeValue, FcValue and
 * EnabledValue setters clear raise around their own writes, so callers are not notified of changes
 * they made themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    internal class UCHLpf : UserControl
    {
        public event EventHandler MyValueChanged;
        /// <summary>
        /// Last frequency that got through the change handler, so writing the same value again does
        /// not move the slider or raise the event a second time.
        /// </summary>
        private decimal _fc = 0;
        /// <summary>
        /// While false, raiseEvent does nothing.
        /// </summary>
        private bool raise = true;
        private decimal _fcmin = 20;
        private decimal _fcmax = 22000;
        public UCHLpf()
        {
            InitializeComponent();
            init();
        }
        private void init()
        {
            cb_type.DataSource = new string[]
            {
                "Butterworth-06",
                "Bessel-06",
                "Butterworth-12",
                "Bessel-12",
                "Linkwitz-12",
                "Butterworth-18",
                "Bessel-18",
                "Butterworth-24",
                "Bessel-24",
                "Linkwitz-24",
                "Butterworth-36",
                "Bessel-36",
                "Linkwitz-36",
                "Butterworth-48",
                "Bessel-48",
                "Linkwitz-48"
            };

            // This runs inside the constructor, before any subscriber can attach, so any
            // selection-changed notification reaches no one.
            cb_type.SelectedIndex = 0;

            double min = 20;
            double max = 22000;

            min = Math.Log10(min);
            max = Math.Log10(max);
            // Replaces the designer's 20..2200 range, e.g. log10(22000)≈4.342 gives about
            // 434,242,000 and log10(20)≈1.301 gives about 130,103,000, both within int.
            tb_fc.Maximum = (int)(max * 1E+8);
            tb_fc.Minimum = (int)(min * 1E+8);
        }
        public string Title
        {
            get
            {
                return lb_title.Text;
            }
            set
            {
                lb_title.Text = value;
            }
        }
        public int TypeValue
        {
            get
            {
                return cb_type.SelectedIndex;
            }
            set
            {
                // Out-of-range indices are ignored without error.
                if (value > -1 && value < cb_type.Items.Count)
                {
                    raise = false;
                    cb_type.SelectedIndex = value;
                    raise = true;
                }
            }
        }
        public decimal FcValue
        {
            get
            {
                return nud_fc.Value;
            }
            set
            {
                raise = false;

                // Clamps only to the box's fixed 20–22000 limits; the change handler then pulls
                // the value inside FcLBound/FcUBound, with the event still suppressed.
                var fc = Math.Min(nud_fc.Maximum, value);
                fc = Math.Max(nud_fc.Minimum, fc);
                nud_fc.Value = fc;

                raise = true;
            }
        }
        /// <summary>
        /// Widens both bounds back to the box's full range.
        /// </summary>
        public void UnBound()
        {
            FcLBound = nud_fc.Minimum;
            FcUBound = nud_fc.Maximum;
        }
        public decimal FcUBound
        {
            get
            {
                return _fcmax;
            }
            set
            {
                // raise is not cleared here, so pulling the current value down to the new bound
                // can fire MyValueChanged.
                var fc = Math.Min(nud_fc.Maximum, value);
                fc = Math.Max(nud_fc.Minimum, fc);

                _fcmax = fc;
                if (nud_fc.Value > _fcmax)
                {
                    nud_fc.Value = _fcmax;
                }
            }
        }
        public decimal FcLBound
        {
            get
            {
                return _fcmin;
            }
            set
            {
                var fc = Math.Min(nud_fc.Maximum, value);
                fc = Math.Max(nud_fc.Minimum, fc);

                _fcmin = fc;
                if (nud_fc.Value < _fcmin)
                {
                    nud_fc.Value = _fcmin;
                }
            }
        }
        public bool EnabledValue
        {
            get
            {
                return cb_enabled.Checked;
            }
            set
            {
                raise = false;
                cb_enabled.Checked = value;
                raise = true;
            }
        }

        private void nud_fc_ValueChanged(object sender, EventArgs e)
        {
            decimal fc = Math.Min(_fcmax, nud_fc.Value);
            fc = Math.Max(_fcmin, fc);

            // An out-of-range value is replaced by its clamped value, which fires this handler
            // again and then takes the in-range path.
            if (fc == nud_fc.Value)
            {
                if (nud_fc.Value != _fc)
                {
                    // For example, 1000 Hz gives log10 = 3 and a slider position of 300,000,000.
                    fc = (decimal)(Math.Log10((double)nud_fc.Value) * 1E+8);
                    tb_fc.Value = (int)fc;
                    raiseEvent();
                    // _fc is updated only after subscribers run.
                    _fc = nud_fc.Value;
                }
            }
            else
            {
                nud_fc.Value = fc;
            }
        }
        private void tb_fc_Scroll(object sender, EventArgs e)
        {
            // Inverse of the slider mapping: position 300,000,000 gives 10^3 = 1000 Hz.
            double v = tb_fc.Value / 1E+8;
            v = Math.Pow(10, v);
            v = Math.Min((double)nud_fc.Maximum, v);
            v = Math.Max((double)nud_fc.Minimum, v);

            var r = Math.Min((double)_fcmax, v);
            r = Math.Max((double)_fcmin, r);

            // This fires nud_fc_ValueChanged, which positions the slider and raises the event.
            nud_fc.Value = (decimal)r;

            // If the bounds clipped the value, for example a drag to 10000 with an upper bound of
            // 5000, the thumb snaps back to log10(5000)*1E+8 ≈ 369,897,000.
            if (r != v)
            {
                tb_fc.Value = (int)(Math.Log10(r) * 1E+8);
            }
        }
        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private void cb_enabled_CheckedChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }
        private void raiseEvent()
        {
            if (!raise)
            {
                return;
            }
            // Subscribers receive null instead of an EventArgs instance.
            if (MyValueChanged != null) MyValueChanged(this, null);
        }

        private IContainer components = null;
        private NumericUpDown nud_fc;
        private TrackBar tb_fc;
        private Label lb_fc;
        private ComboBox cb_type;
        private Label lb_type;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lb_title;
        private CheckBox cb_enabled;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the one-row, seven-column layout and wires the handlers; the track bar range set
        /// here is overwritten by init.
        /// </summary>
        private void InitializeComponent()
        {
            this.nud_fc = new NumericUpDown();
            this.tb_fc = new TrackBar();
            this.lb_fc = new Label();
            this.cb_type = new ComboBox();
            this.lb_type = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lb_title = new Label();
            this.cb_enabled = new CheckBox();
            ((ISupportInitialize)(this.nud_fc)).BeginInit();
            ((ISupportInitialize)(this.tb_fc)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nud_fc
            // 
            this.nud_fc.Anchor = AnchorStyles.None;
            this.nud_fc.Location = new Point(520, 98);
            this.nud_fc.Margin = new Padding(4, 4, 4, 4);
            this.nud_fc.Maximum = 22000M;
            this.nud_fc.Minimum = 20M;
            this.nud_fc.Name = "nud_fc";
            this.nud_fc.Size = new Size(92, 28);
            this.nud_fc.TabIndex = 15;
            this.nud_fc.Value = 20M;
            this.nud_fc.ValueChanged += new EventHandler(this.nud_fc_ValueChanged);
            // 
            // tb_fc
            // 
            this.tb_fc.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tb_fc.AutoSize = false;
            this.tb_fc.Location = new Point(340, 93);
            this.tb_fc.Margin = new Padding(4, 4, 4, 4);
            this.tb_fc.Maximum = 2200;
            this.tb_fc.Minimum = 20;
            this.tb_fc.Name = "tb_fc";
            this.tb_fc.Size = new Size(172, 38);
            this.tb_fc.TabIndex = 14;
            this.tb_fc.TickStyle = TickStyle.None;
            this.tb_fc.Value = 20;
            this.tb_fc.Scroll += new EventHandler(this.tb_fc_Scroll);
            // 
            // lb_fc
            // 
            this.lb_fc.Anchor = AnchorStyles.None;
            this.lb_fc.AutoSize = true;
            this.lb_fc.Location = new Point(297, 103);
            this.lb_fc.Margin = new Padding(4, 0, 4, 0);
            this.lb_fc.Name = "lb_fc";
            this.lb_fc.Size = new Size(35, 18);
            this.lb_fc.TabIndex = 13;
            this.lb_fc.Text = "Fc:";
            // 
            // cb_type
            // 
            this.cb_type.Anchor = AnchorStyles.None;
            this.cb_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_type.FormattingEnabled = true;
            this.cb_type.Location = new Point(126, 99);
            this.cb_type.Margin = new Padding(4, 4, 4, 4);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new Size(163, 26);
            this.cb_type.TabIndex = 12;
            this.cb_type.SelectedIndexChanged += new EventHandler(this.cb_type_SelectedIndexChanged);
            // 
            // lb_type
            // 
            this.lb_type.Anchor = AnchorStyles.None;
            this.lb_type.AutoSize = true;
            this.lb_type.Location = new Point(65, 103);
            this.lb_type.Margin = new Padding(4, 0, 4, 0);
            this.lb_type.Name = "lb_type";
            this.lb_type.Size = new Size(53, 18);
            this.lb_type.TabIndex = 11;
            this.lb_type.Text = "Type:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lb_type, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.nud_fc, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_type, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_fc, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_fc, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_title, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_enabled, 6, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(726, 225);
            this.tableLayoutPanel1.TabIndex = 16;
            this.tableLayoutPanel1.Paint += new PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // lb_title
            // 
            this.lb_title.Anchor = AnchorStyles.None;
            this.lb_title.AutoSize = true;
            this.lb_title.Location = new Point(4, 103);
            this.lb_title.Margin = new Padding(4, 0, 4, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(53, 18);
            this.lb_title.TabIndex = 11;
            this.lb_title.Text = "Title";
            // 
            // cb_enabled
            // 
            this.cb_enabled.Anchor = AnchorStyles.Left;
            this.cb_enabled.AutoSize = true;
            this.cb_enabled.Location = new Point(625, 101);
            this.cb_enabled.Margin = new Padding(9, 4, 4, 4);
            this.cb_enabled.Name = "cb_enabled";
            this.cb_enabled.Size = new Size(97, 22);
            this.cb_enabled.TabIndex = 19;
            this.cb_enabled.Text = "Enabled";
            this.cb_enabled.UseVisualStyleBackColor = true;
            this.cb_enabled.CheckedChanged += new EventHandler(this.cb_enabled_CheckedChanged);
            // 
            // UCHLpf
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "UCHLpf";
            this.Size = new Size(726, 225);
            ((ISupportInitialize)(this.nud_fc)).EndInit();
            ((ISupportInitialize)(this.tb_fc)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
