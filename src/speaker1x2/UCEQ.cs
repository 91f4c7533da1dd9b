/*
 * Builds a form control for editing one filter setting: a type list, gain, Q, Fc and a bypass box.
 * Each user edit to any input ends in raiseEvent, which fires MyValueChanged. The public property
 * setters clear the raise flag around their writes, so values set from code do not come back as
 * change events. Picking a type also turns the gain and Q inputs on or off and may reset one of
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    internal class UCEQ : UserControl
    {
        /// <summary>
        /// Fired with this as sender and null event data; listeners read the current values back
        /// through the properties.
        /// </summary>
        public event EventHandler MyValueChanged;
        /// <summary>
        /// While false, raiseEvent returns without notifying anyone.
        /// </summary>
        private bool raise = true;

        public UCEQ()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so cb_type exists and its SelectedIndexChanged
            // handler is already attached.
            init();
        }

        private void init()
        {
            // The list order fixes the TypeValue indexes 0 to 3 that cb_type_SelectedIndexChanged
            // switches on.
            cb_type.DataSource = new string[]
            {
                "PEQ",
                "LoSlv",
                "HiSlv",
                "Apf"
            };

            cb_type.SelectedIndex = 0;
        }

        public decimal GainMax
        {
            get
            {
                return nud_gain.Maximum;
            }
            set
            {
                nud_gain.Maximum = value;
            }
        }
        public decimal GainMin
        {
            get
            {
                return nud_gain.Minimum;
            }
            set
            {
                nud_gain.Minimum = value;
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
                // An out-of-range index such as -1 or 4 is ignored and leaves the selection
                // unchanged.
                if (value > -1 && value < cb_type.Items.Count)
                {
                    raise = false;
                    cb_type.SelectedIndex = value;
                    raise = true;
                }
            }
        }
        public decimal GainValue
        {
            get
            {
                return nud_gain.Value;
            }
            set
            {
                // Saves and restores the previous flag rather than forcing it to true. This keeps
                // events off when the setter is reached from the type handler during a TypeValue
                // write.
                bool r = raise;
                raise = false;
                // Clamps into the current range: 20 becomes 15 under the built-in maximum, and -20
                // becomes -15.
                nud_gain.Value = Math.Min(nud_gain.Maximum, Math.Max(nud_gain.Minimum, value));
                raise = r;
            }
        }
        public decimal QValue
        {
            get
            {
                return nud_q.Value;
            }
            set
            {
                bool r = raise;
                raise = false;
                // Not clamped, so the value must lie within nud_q's range (0.27 to 15 as built).
                nud_q.Value = value;
                raise = r;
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
                // The value must lie within nud_fc's range (20 to 22000 as built).
                nud_fc.Value = value;
                raise = true;
            }
        }
        public bool BypassValue
        {
            get
            {
                return cb_bypass.Checked;
            }
            set
            {
                raise = false;
                cb_bypass.Checked = value;
                raise = true;
            }
        }

        /// <summary>
        /// Index 0 enables both inputs. Indexes 1 and 2 disable Q and set it to 0.71. Index 3, and
        /// anything else, disables gain and sets it to 0. These resets go through the setters, so
        /// they raise nothing themselves. The single raiseEvent at the end reports the type change,
        /// unless TypeValue has cleared the flag.
        /// </summary>
        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.TypeValue)
            {
                case 0:
                    nud_gain.Enabled = true;
                    nud_q.Enabled = true;
                    break;
                case 2:
                    nud_gain.Enabled = true;
                    nud_q.Enabled = false;
                    QValue = 0.71M;
                    break;
                case 1:
                    nud_gain.Enabled = true;
                    nud_q.Enabled = false;
                    QValue = 0.71M;
                    break;
                case 3:
                default:
                    nud_gain.Enabled = false;
                    nud_q.Enabled = true;
                    GainValue = 0;
                    break;
            }
            raiseEvent();
        }
        private void nud_gain_ValueChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }
        private void nud_q_ValueChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }
        private void nud_fc_ValueChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }
        private void cb_bypass_CheckedChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }
        /// <summary>
        /// Checks the flag first, then whether any handler is attached.
        /// </summary>
        private void raiseEvent()
        {
            if (!raise)
            {
                return;
            }
            if (MyValueChanged != null) MyValueChanged(this, null);
        }

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label13;
        private ComboBox cb_type;
        private Label label14;
        private NumericUpDown nud_gain;
        private Label label15;
        private NumericUpDown nud_q;
        private Label label16;
        private NumericUpDown nud_fc;
        private CheckBox cb_bypass;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a five-row table and sets the input ranges: gain -15 to 15 in 0.1 steps, Q 0.27
        /// to 15 in 0.01 steps, and Fc 20 to 22000. It also attaches each change handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label13 = new Label();
            this.cb_type = new ComboBox();
            this.label14 = new Label();
            this.nud_gain = new NumericUpDown();
            this.label15 = new Label();
            this.nud_q = new NumericUpDown();
            this.label16 = new Label();
            this.nud_fc = new NumericUpDown();
            this.cb_bypass = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.nud_gain)).BeginInit();
            ((ISupportInitialize)(this.nud_q)).BeginInit();
            ((ISupportInitialize)(this.nud_fc)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_type, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.nud_gain, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.nud_q, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.nud_fc, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cb_bypass, 0, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(150, 150);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.Anchor = AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(3, 10);
            this.label13.Name = "label13";
            this.label13.Size = new Size(35, 12);
            this.label13.TabIndex = 1;
            this.label13.Text = "Type:";
            // 
            // cb_type
            // 
            this.cb_type.Anchor = AnchorStyles.Left;
            this.cb_type.FormattingEnabled = true;
            this.cb_type.Location = new Point(44, 6);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new Size(61, 20);
            this.cb_type.TabIndex = 2;
            this.cb_type.SelectedIndexChanged += new EventHandler(this.cb_type_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(3, 42);
            this.label14.Name = "label14";
            this.label14.Size = new Size(35, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "Gain:";
            // 
            // nud_gain
            // 
            this.nud_gain.Anchor = AnchorStyles.Left;
            this.nud_gain.DecimalPlaces = 1;
            this.nud_gain.Increment = 0.1M;
            this.nud_gain.Location = new Point(44, 37);
            this.nud_gain.Maximum = 15M;
            this.nud_gain.Minimum = -15M;
            this.nud_gain.Name = "nud_gain";
            this.nud_gain.Size = new Size(61, 21);
            this.nud_gain.TabIndex = 11;
            this.nud_gain.ValueChanged += new EventHandler(this.nud_gain_ValueChanged);
            // 
            // label15
            // 
            this.label15.Anchor = AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new Point(3, 74);
            this.label15.Name = "label15";
            this.label15.Size = new Size(17, 12);
            this.label15.TabIndex = 12;
            this.label15.Text = "Q:";
            // 
            // nud_q
            // 
            this.nud_q.Anchor = AnchorStyles.Left;
            this.nud_q.DecimalPlaces = 2;
            this.nud_q.Increment = 0.01M;
            this.nud_q.Location = new Point(44, 69);
            this.nud_q.Maximum = 15M;
            this.nud_q.Minimum = 0.27M;
            this.nud_q.Name = "nud_q";
            this.nud_q.Size = new Size(61, 21);
            this.nud_q.TabIndex = 13;
            this.nud_q.Value = 0.27M;
            this.nud_q.ValueChanged += new EventHandler(this.nud_q_ValueChanged);
            // 
            // label16
            // 
            this.label16.Anchor = AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Location = new Point(3, 106);
            this.label16.Name = "label16";
            this.label16.Size = new Size(23, 12);
            this.label16.TabIndex = 16;
            this.label16.Text = "Fc:";
            // 
            // nud_fc
            // 
            this.nud_fc.Anchor = AnchorStyles.Left;
            this.nud_fc.Location = new Point(44, 101);
            this.nud_fc.Maximum = 22000M;
            this.nud_fc.Minimum = 20M;
            this.nud_fc.Name = "nud_fc";
            this.nud_fc.Size = new Size(61, 21);
            this.nud_fc.TabIndex = 17;
            this.nud_fc.Value = 20M;
            this.nud_fc.ValueChanged += new EventHandler(this.nud_fc_ValueChanged);
            // 
            // cb_bypass
            // 
            this.cb_bypass.Anchor = AnchorStyles.Left;
            this.cb_bypass.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.cb_bypass, 2);
            this.cb_bypass.Location = new Point(6, 131);
            this.cb_bypass.Margin = new Padding(6, 3, 3, 3);
            this.cb_bypass.Name = "cb_bypass";
            this.cb_bypass.Size = new Size(60, 16);
            this.cb_bypass.TabIndex = 18;
            this.cb_bypass.Text = "Bypass";
            this.cb_bypass.UseVisualStyleBackColor = true;
            this.cb_bypass.CheckedChanged += new EventHandler(this.cb_bypass_CheckedChanged);
            // 
            // UCEQ
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCEQ";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.nud_gain)).EndInit();
            ((ISupportInitialize)(this.nud_q)).EndInit();
            ((ISupportInitialize)(this.nud_fc)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
