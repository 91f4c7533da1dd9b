/*
 * Groups four UCLim value editors and an enable checkbox into one limiter panel, and exposes each
 * editor's value and the checkbox state as properties. A change in any child editor or in the
 * checkbox is re-raised as a single MyValueChanged event, with this control as sender and null
 * args, so a parent can listen in one place. Setting EnabledValue from code mutes the checkbox's
 * notification, so loading the enable state programmatically does not echo back as a user change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    internal class UCLimiter : UserControl
    {
        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox cb_enabled;
        public UCLim ucLim_Threshole;
        public UCLim ucLim_Attack;
        public UCLim ucLim_Release;
        public UCLim ucLim_Ratio;
        /// <summary>
        /// Raised with null EventArgs, so handlers must not dereference e.
        /// </summary>
        public event EventHandler MyValueChanged;
        /// <summary>
        /// Cleared only around the programmatic checkbox set in EnabledValue, and read only by
        /// raiseEvent.
        /// </summary>
        private bool raise = true;

        public UCLimiter()
        {
            InitializeComponent();
            // init must run after InitializeComponent, because the UCLim fields are null until
            // InitializeComponent creates them.
            init();
        }

        private void init()
        {
            ucLim_Threshole.MyValueChanged += ucLim_MyValueChanged;
            ucLim_Attack.MyValueChanged += ucLim_MyValueChanged;
            ucLim_Release.MyValueChanged += ucLim_MyValueChanged;
            ucLim_Ratio.MyValueChanged += ucLim_MyValueChanged;
        }

        public decimal ThresholeValue
        {
            get { return ucLim_Threshole.Value; }
            set
            {
                ucLim_Threshole.Value = value;
            }
        }

        public decimal AttackValue
        {
            get { return ucLim_Attack.Value; }
            set
            {
                ucLim_Attack.Value = value;
            }
        }

        public decimal ReleaseValue
        {
            get { return ucLim_Release.Value; }
            set
            {
                ucLim_Release.Value = value;
            }
        }

        public decimal RatioValue
        {
            get { return ucLim_Ratio.Value; }
            set
            {
                ucLim_Ratio.Value = value;
            }
        }

        public bool EnabledValue
        {
            get { return cb_enabled.Checked; }
            set
            {
                // CheckedChanged fires synchronously inside the assignment when the value differs,
                // and raiseEvent then sees raise as false and returns; assigning the current value
                // fires nothing.
                raise = false;
                cb_enabled.Checked = value;
                raise = true;
            }
        }

        private void raiseEvent()
        {
            if (!raise)
                return;

            if (MyValueChanged != null)
                MyValueChanged(this, null);
        }

        private void cb_enabled_CheckedChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }

        /// <summary>
        /// This path does not consult raise, so every child editor change is forwarded.
        /// </summary>
        private void ucLim_MyValueChanged(object sender, EventArgs e)
        {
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
        /// The Ratio editor is created hidden; the four editor rows each take 25 percent of the
        /// height, and the checkbox row takes its auto size.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucLim_Threshole = new speaker1x2.UCLim();
            this.ucLim_Attack = new speaker1x2.UCLim();
            this.ucLim_Release = new speaker1x2.UCLim();
            this.ucLim_Ratio = new speaker1x2.UCLim();
            this.cb_enabled = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ucLim_Threshole, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucLim_Attack, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucLim_Release, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ucLim_Ratio, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cb_enabled, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(321, 164);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ucLim_Threshole
            // 
            this.ucLim_Threshole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLim_Threshole.Location = new System.Drawing.Point(3, 3);
            this.ucLim_Threshole.Max = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ucLim_Threshole.Min = new decimal(new int[] {
            80,
            0,
            0,
            -2147483648});
            this.ucLim_Threshole.Name = "ucLim_Threshole";
            this.ucLim_Threshole.Places = 1;
            this.ucLim_Threshole.Size = new System.Drawing.Size(315, 29);
            this.ucLim_Threshole.TabIndex = 0;
            this.ucLim_Threshole.Title = "Threshole(dB):";
            this.ucLim_Threshole.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // ucLim_Attack
            // 
            this.ucLim_Attack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLim_Attack.Location = new System.Drawing.Point(3, 38);
            this.ucLim_Attack.Max = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.ucLim_Attack.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ucLim_Attack.Name = "ucLim_Attack";
            this.ucLim_Attack.Places = 0;
            this.ucLim_Attack.Size = new System.Drawing.Size(315, 29);
            this.ucLim_Attack.TabIndex = 1;
            this.ucLim_Attack.Title = "Attack(ms):   ";
            this.ucLim_Attack.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ucLim_Release
            // 
            this.ucLim_Release.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLim_Release.Location = new System.Drawing.Point(3, 73);
            this.ucLim_Release.Max = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.ucLim_Release.Min = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ucLim_Release.Name = "ucLim_Release";
            this.ucLim_Release.Places = 0;
            this.ucLim_Release.Size = new System.Drawing.Size(315, 29);
            this.ucLim_Release.TabIndex = 2;
            this.ucLim_Release.Title = "Release(ms):  ";
            this.ucLim_Release.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // ucLim_Ratio
            // 
            this.ucLim_Ratio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLim_Ratio.Location = new System.Drawing.Point(3, 108);
            this.ucLim_Ratio.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ucLim_Ratio.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ucLim_Ratio.Name = "ucLim_Ratio";
            this.ucLim_Ratio.Places = 1;
            this.ucLim_Ratio.Size = new System.Drawing.Size(315, 29);
            this.ucLim_Ratio.TabIndex = 3;
            this.ucLim_Ratio.Title = "Ratio(x):     ";
            this.ucLim_Ratio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ucLim_Ratio.Visible = false;
            // 
            // cb_enabled
            // 
            this.cb_enabled.AutoSize = true;
            this.cb_enabled.Location = new System.Drawing.Point(6, 143);
            this.cb_enabled.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.cb_enabled.Name = "cb_enabled";
            this.cb_enabled.Size = new System.Drawing.Size(66, 16);
            this.cb_enabled.TabIndex = 4;
            this.cb_enabled.Text = "Enabled";
            this.cb_enabled.UseVisualStyleBackColor = true;
            this.cb_enabled.CheckedChanged += new System.EventHandler(this.cb_enabled_CheckedChanged);
            // 
            // UCLimiter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCLimiter";
            this.Size = new System.Drawing.Size(321, 164);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
