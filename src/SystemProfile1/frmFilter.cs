/*
 * Collects a filter condition for the system-parameter list through a WinFilter control and hands
 * it back as SQL text. On load the form registers a fixed set of filter columns, and while the
 * user edits conditions the text box mirrors the control's description. Confirm turns the
 * conditions into filterResult, prefixed with " and " when non-empty, then hides the form so the
 * same instance keeps its conditions for the next showing. Clear All and the public Clear remove
 * the conditions, and Cancel leaves filterResult untouched.
 */
namespace ERP.Win.SystemProfile1
{
    using Romens.Common.Win;
    using Romens.Common.Win.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public class frmFilter : FormBase
    {
        #region 字段

        private Button btnCancel;
        private Button btnClearAll;
        private Button btnConfirm;
        private string billTemplateDataSourceGuid = string.Empty;
        private IContainer components = null;
        /// <summary>
        /// Read by the owning form after the dialog returns; empty means no extra condition,
        /// otherwise the text begins with " and ".
        /// </summary>
        public string filterResult = string.Empty;
        private string filterString = string.Empty;
        /// <summary>
        /// Dialect passed to GetFilter when Confirm builds filterResult; nothing in this class
        /// changes it.
        /// </summary>
        private FilterType filterType = FilterType.SQLServer;
        private GroupBox grpFilterDescription;
        private Panel pnlBottom;
        private Panel pnlWF;
        private TextBox tbxFilterResult;
        private WinFilter WF;
        #endregion
        public frmFilter()
        {
            this.InitializeComponent();
            this.Load += new EventHandler(this.frmFilter_Load);
            // Keeps the description box in step with the grid: each time the filter grid raises
            // this event the box is refreshed from WF.FilterDescription.
            this.WF.OnGridBeforeChangeEdit += new ButtonEventHandler(this.WF_OnGridBeforeChangeEdit);
            this.btnClearAll.Click += new EventHandler(this.btnClearAll_Click);
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //取消按钮事件
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.MethodCancel();
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            this.MethodClearAll();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.MethodConfirm();
        }

        /// <summary>
        /// Lets the owner reset the filter conditions without showing the dialog; filterResult is
        /// not touched, so callers reset it themselves.
        /// </summary>
        public void Clear()
        {
            try
            {
                this.WF.ClearFilter();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmFilter_Load(object sender, EventArgs e)
        {
            this.MethodFormLoad();
        }

        private void InitializeComponent()
        {
            this.grpFilterDescription = new GroupBox();
            this.tbxFilterResult = new TextBox();
            this.pnlBottom = new Panel();
            this.btnCancel = new Button();
            this.btnConfirm = new Button();
            this.btnClearAll = new Button();
            this.pnlWF = new Panel();
            this.WF = new WinFilter();
            this.grpFilterDescription.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlWF.SuspendLayout();
            base.SuspendLayout();
            this.grpFilterDescription.Controls.Add(this.tbxFilterResult);
            this.grpFilterDescription.Dock = DockStyle.Fill;
            this.grpFilterDescription.Font = new Font("宋体", 10f);
            this.grpFilterDescription.Location = new Point(0, 0);
            this.grpFilterDescription.Name = "grpFilterDescription";
            this.grpFilterDescription.Size = new Size(463, 80);
            this.grpFilterDescription.TabIndex = 0;
            this.grpFilterDescription.TabStop = false;
            this.grpFilterDescription.Text = "过滤字符串";
            this.tbxFilterResult.BackColor = SystemColors.Control;
            this.tbxFilterResult.BorderStyle = BorderStyle.FixedSingle;
            this.tbxFilterResult.Dock = DockStyle.Fill;
            this.tbxFilterResult.Location = new Point(3, 19);
            this.tbxFilterResult.Multiline = true;
            this.tbxFilterResult.Name = "tbxFilterResult";
            this.tbxFilterResult.Size = new Size(457, 58);
            this.tbxFilterResult.TabIndex = 0;
            this.pnlBottom.Controls.Add(this.grpFilterDescription);
            this.pnlBottom.Dock = DockStyle.Top;
            this.pnlBottom.Font = new Font("宋体", 12f);
            this.pnlBottom.Location = new Point(0, 190);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(463, 80);
            this.pnlBottom.TabIndex = 9;
            this.btnCancel.Location = new Point(384, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnConfirm.Location = new Point(303, 274);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(75, 23);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnClearAll.Location = new Point(5, 274);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new Size(75, 23);
            this.btnClearAll.TabIndex = 6;
            this.btnClearAll.Text = "全清";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.pnlWF.Controls.Add(this.WF);
            this.pnlWF.Dock = DockStyle.Top;
            this.pnlWF.Location = new Point(0, 0);
            this.pnlWF.Name = "pnlWF";
            this.pnlWF.Size = new Size(463, 190);
            this.pnlWF.TabIndex = 8;
            this.WF.Dock = DockStyle.Fill;
            this.WF.FilterDescription = "";
            this.WF.FilterDescriptionType = FilterType.SQLServer;
            this.WF.ForUltraGrid = false;
            this.WF.Location = new Point(0, 0);
            this.WF.Name = "WF";
            this.WF.Size = new Size(463, 190);
            this.WF.SysDate = new DateTime(0L);
            this.WF.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(463, 300);
            base.Controls.Add(this.pnlBottom);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnConfirm);
            base.Controls.Add(this.btnClearAll);
            base.Controls.Add(this.pnlWF);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmFilter";
            this.Text = "过滤";
            this.grpFilterDescription.ResumeLayout(false);
            this.grpFilterDescription.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlWF.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void MethodCancel()
        {
            try
            {
                // Cancel only sets the result and closes, so filterResult keeps whatever the last
                // Confirm produced.
                base.DialogResult = DialogResult.Cancel;
                base.Close();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void MethodClearAll()
        {
            try
            {
                this.WF.ClearFilter();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void MethodConfirm()
        {
            try
            {
                base.DialogResult = DialogResult.OK;
                // Builds the condition text in the SQL Server dialect from the conditions
                // currently in the grid.
                this.filterResult = this.WF.GetFilter(this.filterType);
                // An empty condition stays empty so nothing is added; any other, e.g.
                // "a.FKey='X'", becomes " and a.FKey='X'".
                if (this.filterResult == string.Empty)
                {
                    this.filterResult = string.Empty;
                }
                else
                {
                   this.filterResult = " and " + this.filterResult;
                }
                // The form is hidden, not disposed, so the owner can show the same instance again
                // with its conditions intact.
                base.Hide();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void MethodFormLoad()
        {
            try
            {
                // Each bracketed entry has three parts separated by "|": a leading number, a
                // label, and a column under the alias "a"; convertFormatStrToColumnsType turns
                // them into filter columns.
                this.filterString = "[1|规则主键|a.FCategory][1|索引主键|a.FKey][1|值|a.FValue][4|只读|a.FReadOnly][1|内容描述|a.FDescription][2|级次值|a.FLevel][1|内容解释|a.FExplanation][1|格式|a.FFormat][1|参数影响单据|a.BZ][4|系统参数|a.FSystem]";
                //混合过滤方式下， 初始化字符串
                this.WF.FilterColumns.AddRange(this.WF.convertFormatStrToColumnsType(this.filterString));
                //将列数据转换为FilterPanel和Grid的架构表
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void MethodOnGridBeforeChangeEdit()
        {
            try
            {
                // Copies the control's FilterDescription into the text box.
                this.tbxFilterResult.Text = this.WF.FilterDescription;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private void WF_OnGridBeforeChangeEdit()
        {
            this.MethodOnGridBeforeChangeEdit();
        }
    }
}
