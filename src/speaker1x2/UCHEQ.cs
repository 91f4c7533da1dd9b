/*
 * A user control that edits one equalizer band: filter type, gain, Q, centre frequency and an
 * on/off box. The public value properties write to the child controls with `raise` turned off, so
 * loading values from code never fires `MyValueChanged`. A user edit to any child control goes
 * through `raiseEvent`, which notifies subscribers. Changing the type also enables or disables the
 * gain and Q boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace speaker1x2
{
    public partial class UCHEQ : UserControl
    {
        #region Event
        public event EventHandler MyValueChanged;
        #endregion

        /// <summary>
        /// False only while a setter writes a child control. The control's change handler still
        /// runs, but `raiseEvent` then returns without notifying.
        /// </summary>
        private bool raise = true;
        public UCHEQ()
        {
            InitializeComponent();
            // Must follow `InitializeComponent`, because `cb_type` is created there.
            init();
        }
        private void init()
        {
            cb_type.DataSource = new string[] { "PEQ" };
            cb_type.SelectedIndex = 0;
        }
        #region 顯示文字
        public decimal GainMax
        {
            get => nud_gain.Maximum;
            set => nud_gain.Maximum = value;
        }
        public decimal GainMin
        {
            get => nud_gain.Minimum;
            set => nud_gain.Minimum = value;
        }
        public string Title
        {
            get => lb_title.Text;
            set => lb_title.Text = value;
        }
        #endregion
        #region Value
        public int TypeValue
        {
            get => cb_type.SelectedIndex;
            set
            {
                // Indexes outside the item list, including -1, are ignored and leave the selection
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
            get => nud_gain.Value;
            set
            {
                raise = false;
                // Clamped into the gain range; with the default -15..15, a value of 20 becomes 15
                // and -20 becomes -15.
                nud_gain.Value = Math.Min(nud_gain.Maximum, Math.Max(nud_gain.Minimum, value));
                raise = true;
            }
        }
        public decimal QValue
        {
            get => nud_q.Value;
            set
            {
                raise = false;
                // Not clamped. `NumericUpDown` throws `ArgumentOutOfRangeException` for values
                // outside 0.27..15.
                nud_q.Value = value;
                raise = true;
            }
        }
        public decimal FcValue
        {
            get => nud_fc.Value;
            set
            {
                raise = false;
                nud_fc.Value = value;
                raise = true;
            }
        }
        public bool EnabledValue
        {
            get => cb_enabled.Checked;
            set
            {
                raise = false;
                cb_enabled.Checked = value;
                raise = true;
            }
        }
        #endregion
        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Types 1 and 2 lock Q at 0.71. Any index other than 0, 1 or 2 disables gain and sets
            // it to 0. These inner setters mute their own events, so the single `raiseEvent` below
            // reports the whole change.
            switch (TypeValue)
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

        private void cb_enabled_CheckedChanged(object sender, EventArgs e)
        {
            raiseEvent();
        }

        /// <summary>
        /// Sends null `EventArgs`, so subscribers must read the new values from the sender's
        /// properties.
        /// </summary>
        private void raiseEvent()
        {
            if (!raise)
                return;
            if (MyValueChanged != null)
                MyValueChanged(this, null);
        }
    }
}
