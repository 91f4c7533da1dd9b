/*
 * A user control that links a frequency-response drawing to nine filter rows and keeps both in
 * step, with gain, delay and a mode menu alongside. Edits flow both ways: dragging a point on the
 * drawing copies its values into the matching row, and editing a row copies its values into the
 * drawing's point at the same index. Either path then raises OnPEQ with the row as sender.
 * Clicking a mode menu item stores that item's position in ModeIndex and raises OnMode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace speaker1x2
{
    internal partial class UCInputZS : UserControl
    {
        private List<ToolStripMenuItem> ModeItems;
        /// <summary>
        /// A row's position here is its index into lbDrawMouse1.PEQs and the CEQPoint.Index the
        /// drawing reports, so the order ucheq1 to ucheq9 fixes that mapping.
        /// </summary>
        public List<UCHEQ> ListEQs;
        public int ModeIndex;

        public event EventHandler OnPEQ;

        public event EventHandler OnMode;

        public UCInputZS()
        {
            InitializeComponent();

            init();
        }

        void init()
        {
            ListEQs = new List<UCHEQ>() { ucheq1, ucheq2, ucheq3, ucheq4, ucheq5, ucheq6, ucheq7, ucheq8, ucheq9 };
            ModeItems = new List<ToolStripMenuItem>() { aToolStripMenuItem, bToolStripMenuItem, cToolStripMenuItem, dToolStripMenuItem };
            foreach (ToolStripMenuItem item in ModeItems)
            {
                item.Click += (sender, e) =>
                {
                    // The item's position in ModeItems becomes ModeIndex, e.g. clicking the third
                    // item sets 2.
                    ModeIndex = ModeItems.IndexOf(sender as ToolStripMenuItem);
                    raiseMode();
                };
            }
        }

        /// <summary>
        /// Write-only; the drawing and every row get the same bound.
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

        private void lbDrawMouse1_OnPEQ(object sender, EventArgs e)
        {
            // Sender must be a CEQPoint whose Index is within ListEQs.
            var bq = sender as CEQPoint;
            ListEQs[bq.Index].FcValue = bq.Fc.Value;
            ListEQs[bq.Index].GainValue = (decimal)bq.Gain.Value;
            ListEQs[bq.Index].QValue = (decimal)bq.Q.Value;
            if (OnPEQ != null)
            {
                OnPEQ(ListEQs[bq.Index], null);
            }
        }

        private void uceq_MyValueChanged(object sender, EventArgs e)
        {
            UCHEQ uc = sender as UCHEQ;
            // Rows not in ListEQs are ignored.
            int index = ListEQs.IndexOf(uc);
            if (index == -1)
            {
                return;
            }
            lbDrawMouse1.PEQs[index].Type.Value = (byte)uc.TypeValue;
            lbDrawMouse1.PEQs[index].Fc.Value = (uint)uc.FcValue;
            lbDrawMouse1.PEQs[index].Gain.Value = (float)uc.GainValue;
            lbDrawMouse1.PEQs[index].Q.Value = (float)uc.QValue;
            lbDrawMouse1.PEQs[index].Enabled = uc.EnabledValue;
            // Redraws only the changed point.
            lbDrawMouse1.RefreshPEQ(index);
            if (OnPEQ != null)
            {
                OnPEQ(uc, null);
            }
        }

        public void ResetEQTitle()
        {
            // Shows every row and numbers them from 1, undoing titles set by SetEQTitle.
            for (int i = 0; i < ListEQs.Count; i++)
            {
                ListEQs[i].Visible = true;
                ListEQs[i].Title =  (i + 1).ToString();
            }
        }

        public void SetEQTitle(string local,string mode,params string[] filters)
        {
            // Sets the caption and hides the group when it is null or empty.
            groupBox3.Visible = !string.IsNullOrEmpty(groupBox3.Text = local);
            groupBox2.Visible = !string.IsNullOrEmpty(groupBox2.Text = mode);
            int i = 0;
            // Rows take titles in order and an empty title hides its row; rows past the end of
            // filters are hidden, e.g. three filters leave ucheq4 to ucheq9 hidden.
            for (; i < filters.Length && i < ListEQs.Count; i++)
            {
                ListEQs[i].Visible = !string.IsNullOrEmpty(ListEQs[i].Title = filters[i]);
            }
            for (; i < ListEQs.Count; i++)
            {
                ListEQs[i].Visible = false;
            }
        }

        public void SetModeTitle(params string[] title)
        {
            // With no titles the menu is hidden and the items keep their old text; title must hold
            // at most four entries, one per item.
            loadChannelModeToolStripMenuItem.Visible = title.Length != 0;
            if(loadChannelModeToolStripMenuItem.Visible)
            {
                for (int i = 0; i < title.Length; i++)
                {
                    ModeItems[i].Text = title[i];
                    ModeItems[i].Visible = true;
                }
                for (int i = title.Length; i < ModeItems.Count; i++)
                {
                    ModeItems[i].Visible = false;
                }
            }
        }

        private void btPreset_Click(object sender, EventArgs e)
        {
        }
         private void raiseMode()
        {
            this.OnMode?.Invoke(this, null);
        }
    }
}
