/*
 * Shows a dialog listing preset slots, one grid row per name given to InitName, where the user
 * edits names and presses save or load buttons. Each button click is passed out as an OnSave or
 * OnRecall event carrying the 0-based row index and the row's current name. The owner reads the
 * edited names back through Names.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace speaker1x2
{
    public class FormPreset : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvPreset;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewButtonColumn colSave;
        private DataGridViewButtonColumn colRecall;

        /// <summary>
        /// 保存、载入按钮：行号（存档号，从0起）和该行名称
        /// </summary>
        public event Action<int, string> OnSave;
        public event Action<int, string> OnRecall;

        public FormPreset()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
        }

        /// <summary>
        /// 设置初始参数
        /// </summary>
        public void InitName(params string[] names)
        {
            // Rows are appended, so calling this twice lists each name twice. The number column
            // shows i + 1, while the events report i.
            for (int i = 0; i < names.Length; i++)
            {
                dgvPreset.Rows.Add((i + 1).ToString(), names[i], "保存", "载入");
            }
        }
        /// <summary>
        /// 编辑后的名称
        /// </summary>
        public string[] Names
        {
            // Returns the names in row order; empty cells come back as empty strings.
            get { return dgvPreset.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[colName.Index].Value)).ToArray(); }
        }
        private void dgvPreset_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row arrive with RowIndex -1.
            if (e.RowIndex < 0) return;
            string name = Convert.ToString(dgvPreset.Rows[e.RowIndex].Cells[colName.Index].Value);
            if (e.ColumnIndex == colSave.Index) OnSave?.Invoke(e.RowIndex, name);
            else if (e.ColumnIndex == colRecall.Index) OnRecall?.Invoke(e.RowIndex, name);
        }
        private void dgvPreset_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing text box, so the handler is removed before it is added;
            // otherwise it would fire once per earlier edit.
            if (dgvPreset.CurrentCellAddress.X == colName.Index)
                if (e.Control is DataGridViewTextBoxEditingControl c)
                {
                    c.SelectAll();
                    c.KeyPress -= name_KeyPress;
                    c.KeyPress += name_KeyPress;
                }
        }
        private void name_KeyPress(object sender, KeyPressEventArgs k)
        {
            // Swallows every printable key that is not a digit, so names can only be typed as
            // digits, while control keys such as Backspace pass through.
            k.Handled = !char.IsControl(k.KeyChar) && (k.KeyChar < '0' || k.KeyChar > '9');
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowUserToAddRows is false, so rows come only from InitName.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle indexStyle = new DataGridViewCellStyle();
            this.dgvPreset = new DataGridView();
            this.colIndex = new DataGridViewTextBoxColumn();
            this.colName = new DataGridViewTextBoxColumn();
            this.colSave = new DataGridViewButtonColumn();
            this.colRecall = new DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreset)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPreset
            // 
            this.dgvPreset.AllowUserToAddRows = false;
            this.dgvPreset.AllowUserToDeleteRows = false;
            this.dgvPreset.AllowUserToResizeRows = false;
            this.dgvPreset.BackgroundColor = Color.White;
            this.dgvPreset.BorderStyle = BorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvPreset.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvPreset.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPreset.Columns.AddRange(new DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colSave,
            this.colRecall});
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.ControlText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvPreset.DefaultCellStyle = cellStyle;
            this.dgvPreset.Dock = DockStyle.Fill;
            this.dgvPreset.GridColor = Color.FromArgb(208, 215, 229);
            this.dgvPreset.Location = new Point(6, 6);
            this.dgvPreset.MultiSelect = false;
            this.dgvPreset.Name = "dgvPreset";
            this.dgvPreset.RowHeadersVisible = false;
            this.dgvPreset.RowTemplate.Height = 23;
            this.dgvPreset.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvPreset.Size = new Size(385, 222);
            this.dgvPreset.TabIndex = 7;
            this.dgvPreset.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvPreset_EditingControlShowing);
            this.dgvPreset.CellContentClick += new DataGridViewCellEventHandler(this.dgvPreset_CellContentClick);
            // 
            // colIndex
            // 
            this.colIndex.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            indexStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = indexStyle;
            this.colIndex.HeaderText = "序号";
            this.colIndex.MinimumWidth = 50;
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Resizable = DataGridViewTriState.False;
            this.colIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "用户存档名称";
            this.colName.Name = "colName";
            this.colName.Resizable = DataGridViewTriState.False;
            this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSave
            // 
            this.colSave.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colSave.HeaderText = "保存存档";
            this.colSave.Name = "colSave";
            this.colSave.Resizable = DataGridViewTriState.False;
            this.colSave.Width = 59;
            // 
            // colRecall
            // 
            this.colRecall.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colRecall.HeaderText = "载入存档";
            this.colRecall.Name = "colRecall";
            this.colRecall.Resizable = DataGridViewTriState.False;
            this.colRecall.Width = 59;
            // 
            // FormPreset
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(397, 234);
            this.Controls.Add(this.dgvPreset);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPreset";
            this.Padding = new Padding(6);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户存档管理";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPreset)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
