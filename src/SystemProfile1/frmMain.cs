/*
 * Lists system-parameter rows fetched from a remote facade in a grid, and drives adding, amending,
 * viewing, deleting and filtering them. Every server call goes through FacadeInit, which creates
 * one NetAccesser on first use and turns a reported error into an exception. The calling handler
 * then shows that exception as a message. Each row action checks a named right, reads the row's
 * FCategory and FKey from the grid, and opens frmDetail modally in a mode given by FormParas. It
 * then reloads the grid with the filter text held by the single frmFilter instance, so a confirmed
 * filter stays in force until Refresh clears it.
 */
namespace ERP.Win.SystemProfile1
{
    using Romens.Common;
    using Romens.Common.Win;
    using Romens.Common.Win.Controls;
    using Romens.RCP.NET;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    public class frmMain : FormBase
    {
        #region 字段

        /// <summary>
        /// Created lazily by FacadeInit and reused for every later call.
        /// </summary>
        private NetAccesser accesser = null;
        private BrowGrid brgdMain;
        private IContainer components = null;
        /// <summary>
        /// One dialog instance for the form's lifetime; its filterResult is the filter that every
        /// reload sends to the server.
        /// </summary>
        private frmFilter frmFilter = new frmFilter();
        private DataSet dsBrowse = new DataSet();
        /// <summary>
        /// Row identifiers last stored by MethodView or MethodDelete; MethodNew passes key to the
        /// detail form, and a successful delete empties both.
        /// </summary>
        private string key = string.Empty;
        private string sqlFilter = string.Empty;
        private string sysKey = string.Empty;
        private StatusStrip statusStrip1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolAmend;
        private ToolStripButton toolDelete;
        private ToolStripButton toolExit;
        private ToolStripButton toolFilter;
        private ToolStripButton toolNew;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolView;
        #endregion Fields

        #region 构造函数（1）
        public frmMain()
        {
            this.InitializeComponent();
            this.Load += new EventHandler(this.frmMain_Load);
            this.toolNew.Click += new EventHandler(this.toolNew_Click);
            this.toolAmend.Click += new EventHandler(this.toolAmend_Click);
            this.toolDelete.Click += new EventHandler(this.toolDelete_Click);
            this.toolView.Click += new EventHandler(this.toolView_Click);
            this.toolExit.Click += new EventHandler(this.toolExit_Click);
            this.toolRefresh.Click += new EventHandler(this.toolRefresh_Click);
            // Double-clicking a row opens it in Browse mode, as the View button does.
            this.brgdMain.DoubleClickRow += new EventHandler(this.brgdMain_DoubleClickRow);
            this.toolFilter.Click += new EventHandler(this.toolFilter_Click);
        }
        #endregion Ctor

        private void brgdMain_DoubleClickRow(object sender, EventArgs e)
        {
            this.MethodView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Calls the named method on the SystemProfileFacade1 service as the current user with the
        /// given parameters and returns its result; throws when the accesser reports an error, so
        /// callers need a try block.
        /// </summary>
        private object FacadeInit(string MethodName, Hashtable table)
        {
            if (this.accesser == null)
            {
                // Connection settings come from the base form, so they must be set before the
                // first server call.
                this.accesser = new NetAccesser(base.facadeURL, base.linkType);
            }
            object obj = this.accesser.DoPostBack("SystemProfileFacade1", PublicString.UserGuid, MethodName, table);
            if (this.accesser.HasError)
            {
                throw new Exception(this.accesser.Error.Message);
            }
            if (obj == null)
            {
                return null;
            }
            return obj;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // At startup filterResult is still empty, so the first load sends no extra
                // condition.
                this.dsBrowse = this.FacadeInit("dsBrowse", new Hashtable()
            {
                {"FilterString",this.frmFilter.filterResult}
            }) as DataSet;
                // Binds the first table of the returned set; if the result was not a DataSet,
                // dsBrowse is null here and this line throws, which the catch shows as a message.
                this.brgdMain.BoundToDataSet(this.dsBrowse, this.dsBrowse.Tables[0].TableName);
            }
            catch (Exception exception)
            {
                base.ShowMessage(exception.Message);
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmMain));
            this.toolStrip1 = new ToolStrip();
            this.toolNew = new ToolStripButton();
            this.toolAmend = new ToolStripButton();
            this.toolView = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolFilter = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolDelete = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolRefresh = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolExit = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.brgdMain = new BrowGrid();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[]{
                this.toolNew,
                this.toolAmend,
                this.toolView,
                this.toolStripSeparator3,
                this.toolFilter,
                this.toolStripSeparator1,
                this.toolDelete,
                this.toolStripSeparator2,
                this.toolRefresh,
                this.toolStripSeparator5,
                this.toolExit});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(864, 35);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolNew.Image = (Image)manager.GetObject("toolNew.Image");
            this.toolNew.ImageTransparentColor = Color.Magenta;
            this.toolNew.Name = "toolNew";
            this.toolNew.Size = new Size(33, 32);
            this.toolNew.Text = "新增";
            this.toolNew.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolAmend.Image = (Image)manager.GetObject("toolAmend.Image");
            this.toolAmend.ImageTransparentColor = Color.Magenta;
            this.toolAmend.Name = "toolAmend";
            this.toolAmend.Size = new Size(33, 32);
            this.toolAmend.Text = "修改";
            this.toolAmend.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolView.Image = (Image)manager.GetObject("toolView.Image");
            this.toolView.ImageTransparentColor = Color.Magenta;
            this.toolView.Name = "toolView";
            this.toolView.Size = new Size(33, 32);
            this.toolView.Text = "查看";
            this.toolView.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 35);
            this.toolFilter.Image = (Image)manager.GetObject("toolFilter.Image");
            this.toolFilter.ImageTransparentColor = Color.Magenta;
            this.toolFilter.Name = "toolFilter";
            this.toolFilter.Size = new Size(33, 32);
            this.toolFilter.Text = "过滤";
            this.toolFilter.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 35);
            this.toolDelete.Image = (Image)manager.GetObject("toolDelete.Image");
            this.toolDelete.ImageTransparentColor = Color.Magenta;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Size = new Size(33, 32);
            this.toolDelete.Text = "删除";
            this.toolDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 35);
            this.toolRefresh.Image = (Image)manager.GetObject("toolRefresh.Image");
            this.toolRefresh.ImageTransparentColor = Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new Size(33, 32);
            this.toolRefresh.Text = "刷新";
            this.toolRefresh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 35);
            this.toolExit.Image = (Image)manager.GetObject("toolExit.Image");
            this.toolExit.ImageTransparentColor = Color.Magenta;
            this.toolExit.Name = "toolExit";
            this.toolExit.Size = new Size(33, 32);
            this.toolExit.Text = "退出";
            this.toolExit.TextImageRelation = TextImageRelation.ImageAboveText;
            this.statusStrip1.Location = new Point(0, 570);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(864, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            this.brgdMain.Dock = DockStyle.Fill;
            this.brgdMain.KeyField = "";
            this.brgdMain.Location = new Point(0, 35);
            this.brgdMain.Margin = new Padding(2);
            this.brgdMain.Name = "brgdMain";
            this.brgdMain.Size = new Size(864, 535);
            this.brgdMain.SysDate = new DateTime(0L);
            this.brgdMain.TabIndex = 10;
            this.brgdMain.TipCaption = "";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(864, 592);
            base.Controls.Add(this.brgdMain);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.toolStrip1);
            base.Name = "frmMain";
            this.Text = "系统参数设置";
            base.WindowState = FormWindowState.Maximized;
            base.Controls.SetChildIndex(this.toolStrip1, 0);
            base.Controls.SetChildIndex(this.statusStrip1, 0);
            base.Controls.SetChildIndex(this.brgdMain, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        //使用资源生成MAIN窗体

        public void MethodAmend(string sysKey, string key)
        {
            try
            {
                // Rights are checked by action name against rightModelGuid; when this returns
                // false the refusal has already been shown to the user.
                if (this.MethodJudgeRight("修改"))
                {
                    // The sysKey and key arguments are replaced by the selected row's values; grid
                    // columns are looked up by upper-case names, e.g. FCATEGORY.
                    sysKey = this.brgdMain.GetCellText("FCategory".ToUpper()).ToString();
                    key = this.brgdMain.GetCellText("FKey".ToUpper()).ToString();
                    // Either value empty is treated as no row selected or the row no longer
                    // existing.
                    if ((sysKey == string.Empty) || (key == string.Empty))
                    {
                        base.ShowMessage("要修改的参数不存在或已经删除!", emMessageButton.btnOK);
                    }
                    else
                    {
                        // Opens the detail form in "Amend" mode for the selected row, with the
                        // same rights and connection settings as this form.
                        using (frmDetail detail = new frmDetail
                        {
                            Key = key,
                            SysKey = sysKey,
                            FormParas = "Amend",
                            RightModelGuid = base.rightModelGuid,
                            LinkType = base.linkType,
                            FacadeURL = base.facadeURL
                        })
                        {
                            detail.ShowDialog();
                        }
                        // Reloads after the dialog closes, whatever its result, using the filter
                        // from frmFilter so the current view is kept.
                        Hashtable table = new Hashtable();
                        table.Add("FilterString", this.frmFilter.filterResult);
                        this.dsBrowse = this.FacadeInit("dsBrowse", table) as DataSet;
                        this.brgdMain.BoundToDataSet(this.dsBrowse, this.dsBrowse.Tables[0].TableName);
                    }
                }
            }
            catch (Exception exception)
            {
                base.ShowMessage(exception.Message);
            }
        }

        public void MethodDelete()
        {
            try
            {
                if (this.MethodJudgeRight("删除"))
                {
                    this.sysKey = this.brgdMain.GetCellText("FCategory".ToUpper()).ToString();
                    this.key = this.brgdMain.GetCellText("FKey".ToUpper()).ToString();
                    if ((this.sysKey == string.Empty) || (this.key == string.Empty))
                    {
                        base.ShowMessage("要删除的参数不存在或已经删除!", emMessageButton.btnOK);
                    }
                    else
                    {
                        Hashtable table = new Hashtable();
                        table.Add("SysKey", this.sysKey);
                        table.Add("Key", this.key);
                        // The facade decides whether the pair is a built-in parameter; such rows
                        // are refused, and the method returns before the grid reload below.
                        if (Convert.ToBoolean(this.FacadeInit("isSystem", table)))
                        {
                            base.ShowMessage("规则主键[" + this.sysKey + "],索引主键[" + this.key + "]是系统内置参数,不能删除!", emMessageButton.btnOK);
                            return;
                        }
                        // The No button is the default, so pressing Enter does not delete.
                        if (MessageBox.Show("确认删除规则主键[" + this.sysKey + "],索引主键[" + this.key + "]的系统参数吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            string[] sqlStr = new string[1];
                            // Single quotes are doubled so each value stays inside its SQL
                            // literal, e.g. a'b is sent as 'a''b'.
                            sqlStr[0] = "delete T_SystemProfile where FCategory='" + this.sysKey.Replace("'", "''") + "' and FKey='" + this.key.Replace("'", "''") + "'";
                            // The same table is reused, so it is emptied first and the facade
                            // receives only the Sql entry.
                            table.Clear();
                            table.Add("Sql", sqlStr[0]);
                            // An empty string from the facade means success; any other text is
                            // shown as the error.
                            string msg = this.FacadeInit("execSqlString", table).ToString();
                            if (msg == string.Empty)
                            {
                                base.ShowMessage("删除成功!", emMessageButton.btnOK);
                                // Cleared so MethodNew no longer passes the deleted key.
                                this.sysKey = string.Empty;
                                this.key = string.Empty;
                            }
                            else
                            {
                                base.ShowMessage(msg, emMessageButton.btnOK);
                            }
                        }
                        // Runs whether or not the user confirmed, so a declined delete still
                        // refreshes the grid.
                        table.Clear();
                        table.Add("FilterString", this.frmFilter.filterResult);
                        this.dsBrowse = this.FacadeInit("dsBrowse", table) as DataSet;
                        this.brgdMain.BoundToDataSet(this.dsBrowse, this.dsBrowse.Tables[0].TableName);
                    }
                }
            }
            catch (Exception exception)
            {
                base.ShowMessage(exception.Message);
            }
        }

        public void MethodNew()
        {
            try
            {
                if (this.MethodJudgeRight("新增"))
                {
                    // No SysKey is set here; Key carries the key field, which stays empty until
                    // View or Delete has stored one.
                    using (frmDetail detail = new frmDetail
                    {
                        Key = this.key,
                        FormParas = "New",
                        RightModelGuid = base.rightModelGuid,
                        LinkType = base.linkType,
                        FacadeURL = base.facadeURL
                    })
                    {
                        detail.ShowDialog();
                    }
                    Hashtable table = new Hashtable();
                    table.Add("FilterString", this.frmFilter.filterResult);
                    this.dsBrowse = this.FacadeInit("dsBrowse", table) as DataSet;
                    this.brgdMain.BoundToDataSet(this.dsBrowse, this.dsBrowse.Tables[0].TableName);
                }
            }
            catch (Exception exception)
            {
                base.ShowMessage(exception.Message);
            }
        }

        private bool MethodJudgeRight(string rightInfo)
        {
            // Shows the refusal itself, so callers only need to stop on false.
            if (!base.GetRightValue(base.rightModelGuid, rightInfo))
            {
                base.ShowMessage("没有权限", emMessageButton.btnOK);
                return false;
            }
            return true;
        }

        public void MethodView()
        {
            try
            {
                if (this.MethodJudgeRight("查看"))
                {
                    // Unlike MethodAmend, this stores the row in the fields, so a later MethodNew
                    // passes this key.
                    this.sysKey = this.brgdMain.GetCellText("FCategory".ToUpper()).ToString();
                    this.key = this.brgdMain.GetCellText("FKey".ToUpper()).ToString();
                    if ((this.sysKey == string.Empty) || (this.key == string.Empty))
                    {
                        base.ShowMessage("要查看的参数不存在或已经删除!", emMessageButton.btnOK);
                    }
                    else
                    {
                        // Opens the detail form in "Browse" mode for the selected row.
                        using (frmDetail detail = new frmDetail
                        {
                            Key = this.key,
                            SysKey = this.sysKey,
                            FormParas = "Browse",
                            RightModelGuid = base.rightModelGuid,
                            FacadeURL = base.facadeURL,
                            LinkType = base.linkType
                        })
                        {
                            detail.ShowDialog();
                        }
                        Hashtable table = new Hashtable();
                        table.Add("FilterString", this.frmFilter.filterResult);
                        this.dsBrowse = this.FacadeInit("dsBrowse", table) as DataSet;
                        this.brgdMain.BoundToDataSet(this.dsBrowse, this.dsBrowse.Tables[0].TableName);
                    }
                }
            }
            catch (Exception exception)
            {
                base.ShowMessage(exception.Message);
            }
        }

        private void toolAmend_Click(object sender, EventArgs e)
        {
            // The fields passed here are overwritten inside MethodAmend by the selected row.
            this.MethodAmend(this.sysKey, this.key);
        }

        private void toolDelete_Click(object sender, EventArgs e)
        {
            this.MethodDelete();
        }

        private void toolExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void toolFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks until the dialog is hidden by Confirm or closed by Cancel; after Cancel,
                // filterResult still holds the previous filter and the query below runs with it.
                this.frmFilter.ShowDialog();
                this.sqlFilter = this.frmFilter.filterResult;
                Hashtable table = new Hashtable();
                table.Add("SqlFilter", this.sqlFilter);
                // Unlike the other reloads, this calls dsByFilterSql and sends the text under the
                // SqlFilter key.
                this.dsBrowse = this.FacadeInit("dsByFilterSql", table) as DataSet;
                this.brgdMain.BoundToDataSet(this.dsBrowse, this.dsBrowse.Tables[0].TableName);
            }
            catch (Exception exception)
            {
                base.ShowMessage(exception.Message);
            }
        }

        private void toolNew_Click(object sender, EventArgs e)
        {
            this.MethodNew();
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears both the grid conditions and the stored text, so this reload and every
                // later one is unfiltered until a new filter is confirmed.
                this.frmFilter.Clear();
                this.frmFilter.filterResult = "";
                Hashtable table = new Hashtable();
                table.Add("FilterString", this.frmFilter.filterResult);
                this.dsBrowse = this.FacadeInit("dsBrowse", table) as DataSet;
                this.brgdMain.BoundToDataSet(this.dsBrowse, this.dsBrowse.Tables[0].TableName);
            }
            catch (Exception exception)
            {
                base.ShowMessage(exception.Message);
            }
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            this.MethodView();
        }
    }
}
