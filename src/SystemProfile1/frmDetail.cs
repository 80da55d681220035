/*
 * Shows, adds, amends and deletes one row of the t_SystemProfile table, identified by the pair
 * sysKey/key (matched against FCategory/FKey). The inherited formParas string ("Browse", "New" or
 * "Amend") selects the mode: MethodLoadData fills the controls for that mode, and MethodSetState
 * or MethodSetAmendState decides which toolbar buttons and fields are enabled. All server traffic
 * goes through FacadeInit, which passes a method name and a Hashtable of arguments to a remote
 * facade; a facade error becomes an exception that each caller catches and shows with ShowMessage.
 * Save and delete build SQL text, with quotes doubled by SqlText, and send it to the facade's
 * execSqlString method, where an empty reply means success.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Romens.Common;
using Romens.Common.Win;
using Romens.RCP.NET;

namespace ERP.Win.SystemProfile1
{
    /// <summary>
    /// 添加,修改,明细主界面
    /// </summary>
    public class frmDetail : FormBase
    {
        //RCP.NET
        private NetAccesser accesser = null;
        /// <summary>
        /// Filled by MethodSetAmendState from the facade's isReadOnly answer for the stored keys.
        /// When the row is also a system row, it locks the value field as well.
        /// </summary>
        private bool isReadOnly = false;
        /// <summary>
        /// Overwritten from the facade before each read, in both MethodSetAmendState and
        /// MethodDelete, so the initial true is never what decides a branch.
        /// </summary>
        private bool isSystem = true;

        private ToolStrip toolStrip1;
        private ToolStripButton toolNew;
        private ToolStripButton toolAmend;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolDelete;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolExit;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolSave;
        private ToolStripButton toolCancel;
        /// <summary>
        /// FKey of the row this form works on; together with sysKey it forms every lookup and WHERE
        /// clause. An empty value makes amend and delete refuse to act. It is cleared after a
        /// delete and taken from txtKey after a successful save.
        /// </summary>
        private string key = string.Empty;
        /// <summary>
        /// 获取或者设置参数索引主键
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        /// <summary>
        /// FCategory of the current row, paired with key. It follows the same rules: cleared on
        /// delete and copied from txtSysKey after a successful save.
        /// </summary>
        private string sysKey = string.Empty;
        /// <summary>
        /// 获取或者设置参数规则主键
        /// </summary>
        public string SysKey
        {
            get { return sysKey; }
            set { sysKey = value; }
        }
        /// <summary>
        /// Replaced on every "dsDetail" facade call; only the first row of the first table is ever
        /// read.
        /// </summary>
        DataSet dsDetail = new DataSet();
        private StatusStrip statusStrip1;
        private Panel pnlMain;
        private Romens.Common.Win.Controls.RmText txtLevel;
        private Romens.Common.Win.Controls.RmText txtKey;
        private Romens.Common.Win.Controls.RmText txtSysKey;
        private Romens.Common.Win.Controls.RmDateTime dtLastDate;
        private Romens.Common.Win.Controls.RmBoolean blSysTag;
        private Romens.Common.Win.Controls.RmBoolean blReadOnly;
        private Romens.Common.Win.Controls.RmText txtOperator;
        private Romens.Common.Win.Controls.RmText txtBaseBill;
        private Romens.Common.Win.Controls.RmText txtFormat;
        private Romens.Common.Win.Controls.RmText txtExplain;
        private Romens.Common.Win.Controls.RmText txtContentDescript;
        private Romens.Common.Win.Controls.RmText txtValue;
        private Romens.Common.Win.Controls.RmInteger intSort;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmDetail()
        {
            // Handlers are attached after InitializeComponent because the toolbar buttons and text
            // boxes do not exist before it runs.
            InitializeComponent();

            this.Load += new System.EventHandler(frmDetail_Load);
            this.toolNew.Click += new System.EventHandler(toolNew_Click);
            this.toolAmend.Click += new System.EventHandler(toolAmend_Click);
            this.toolSave.Click += new System.EventHandler(toolSave_Click);
            this.toolCancel.Click += new System.EventHandler(toolCancel_Click);
            this.toolDelete.Click += new System.EventHandler(toolDelete_Click);
            this.toolRefresh.Click += new System.EventHandler(toolRefresh_Click);
            this.toolExit.Click += new System.EventHandler(toolExit_Click);
            this.txtLevel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLevel_KeyDown);
        }
        private void txtLevel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }
        #region -------事件---------
        private void toolExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            MethodLoadData();
        }
        private void toolDelete_Click(object sender, EventArgs e)
        {
            MethodDelete();
        }
        private void toolCancel_Click(object sender, EventArgs e)
        {
            // Switching to Browse before reloading makes MethodLoadData re-read the stored row,
            // which discards whatever was typed while editing.
            formParas = "Browse";

            MethodSetState(false);
            MethodLoadData();
        }
        private void toolSave_Click(object sender, EventArgs e)
        {
            MethodSave();
        }
        private void toolAmend_Click(object sender, EventArgs e)
        {
            // The permission check comes first, so a user without the amend right never reaches
            // the key check.
            if (!MethodJudgeRight("修改"))
            {
                return;
            }
            if (sysKey == string.Empty || key == string.Empty)
            {
                ShowMessage("要修改的参数不存在或已经删除!");
                return;
            }
            // The mode changes without reloading, so the fields keep what is currently displayed
            // and only their enabled state changes.
            formParas = "Amend";

            MethodSetAmendState();
        }
        private void toolNew_Click(object sender, EventArgs e)
        {
            try
            {
                // sysKey and key are left untouched here, so a cancelled insert falls back to the
                // previously shown row. They are replaced only when the save succeeds.
                if (!MethodJudgeRight("新增"))
                {
                    return;
                }
                formParas = "New";

                // New rows start with the category "GL"; the user may change it because
                // MethodSetState(true) enables the field.
                this.txtSysKey.Text = "GL";
                this.txtKey.Text = "";
                this.txtValue.Text = "";
                this.txtContentDescript.Text = "";
                this.txtExplain.Text = "";
                this.txtFormat.Text = "";
                this.txtBaseBill.Text = "";
                this.intSort.Text = "";
                this.txtLevel.Text = "";
                this.blReadOnly.Value = false;
                this.blSysTag.Value = false;
                // Round-tripping through the culture's short date string drops the time of day:
                // 14:35 on a given day becomes 00:00 on that same day.
                this.dtLastDate.Value  = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                // The operator name comes from the facade rather than from the form. A null reply
                // makes ToString throw, and the catch below reports it.
                this.txtOperator.Text = FacadeInit("GetOperatorName", new Hashtable()).ToString();
                MethodSetState(true);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }
        #endregion

        #region -------自定义方法--------
        private void frmDetail_Load(object sender, EventArgs e)
        {
            // SetParaInfo runs first and has no body. The caller must set formParas before the
            // form loads, because MethodLoadData branches on it.
            SetParaInfo();
            MethodLoadData();
        }
        private void SetParaInfo()
        {
        }
        /// <summary>
        /// 刷新表格，显示数据
        /// </summary>
        public void MethodLoadData()
        {
            // The three mode checks are separate ifs on one string, so at most one branch runs. If
            // formParas matches none of them, only the date field is reset.
            try
            {
                dtLastDate.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                Hashtable ht;
                if (formParas == "Browse")
                {
                    ht = new Hashtable();
                    ht.Add("SysKey", sysKey);
                    ht.Add("Key", key);
                    dsDetail = FacadeInit("dsDetail", ht) as DataSet;
                    // If the facade reply is not a DataSet, the as-cast yields null and reading
                    // Tables throws; the catch shows the message. With no table or no row, the
                    // controls keep their previous content but are still locked.
                    if (dsDetail.Tables.Count > 0)
                    {
                        if (dsDetail.Tables[0].Rows.Count > 0)
                        {
                            txtSysKey.Text = dsDetail.Tables[0].Rows[0]["FCategory"].ToString();
                            txtKey.Text=dsDetail.Tables[0].Rows[0]["FKey"].ToString();
                            txtValue.Text = dsDetail.Tables[0].Rows[0]["FValue"].ToString();
                            txtContentDescript.Text = dsDetail.Tables[0].Rows[0]["FDescription"].ToString();
                            txtExplain.Text = dsDetail.Tables[0].Rows[0]["FExplanation"].ToString();
                            txtFormat.Text = dsDetail.Tables[0].Rows[0]["FFormat"].ToString();
                            txtBaseBill.Text = dsDetail.Tables[0].Rows[0]["Bz"].ToString();
                            this.intSort.Text = dsDetail.Tables[0].Rows[0]["FSort"].ToString();
                            txtLevel.Text = dsDetail.Tables[0].Rows[0]["FLevel"].ToString();
                            // Convert.ToBoolean throws on a DBNull column. The exception skips the
                            // remaining assignments and the MethodSetState call, and the message
                            // is shown.
                            blReadOnly.Value = Convert.ToBoolean(dsDetail.Tables[0].Rows[0]["FReadonly"]);
                            blSysTag.Value = Convert.ToBoolean(dsDetail.Tables[0].Rows[0]["fsystem"]);
                            dtLastDate.Value = Convert.ToDateTime(dsDetail.Tables[0].Rows[0]["fdate"]);
                            this.txtOperator.Text = FacadeInit("GetOperatorName", new Hashtable()).ToString ();
                        }
                    }
                    MethodSetState(false);
                }
                // These are the same defaults toolNew_Click sets, for a form opened directly in
                // New mode.
                if (formParas == "New")
                {
                    txtSysKey.Text = "GL";
                    txtKey.Text = "";
                    txtValue.Text = "";
                    txtContentDescript.Text = "";
                    txtExplain.Text = "";
                    txtFormat.Text = "";
                    txtBaseBill.Text = "";
                    this.intSort.Value = 0;
                    txtLevel.Text = "";
                    blReadOnly.Value = false;
                    blSysTag.Value = false;
                    dtLastDate.Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    this.txtOperator.Text = FacadeInit("GetOperatorName", new Hashtable()).ToString();
                    MethodSetState(true);
                }

                // Amend loads the row exactly as Browse does, then hands the field locking to
                // MethodSetAmendState instead of locking everything.
                if (formParas == "Amend")
                {
                    ht = new Hashtable();
                    ht.Add("SysKey", sysKey);
                    ht.Add("Key", key);
                    dsDetail = FacadeInit("dsDetail", ht) as DataSet;
                    if (dsDetail.Tables.Count > 0)
                    {
                        if (dsDetail.Tables[0].Rows.Count > 0)
                        {
                            txtSysKey.Text = dsDetail.Tables[0].Rows[0]["FCategory"].ToString();
                            txtKey.Text = dsDetail.Tables[0].Rows[0]["FKey"].ToString();
                            txtValue.Text = dsDetail.Tables[0].Rows[0]["FValue"].ToString();
                            txtContentDescript.Text = dsDetail.Tables[0].Rows[0]["FDescription"].ToString();
                            txtExplain.Text = dsDetail.Tables[0].Rows[0]["FExplanation"].ToString();
                            txtFormat.Text = dsDetail.Tables[0].Rows[0]["FFormat"].ToString();
                            txtBaseBill.Text = dsDetail.Tables[0].Rows[0]["Bz"].ToString();
                            intSort.Text = dsDetail.Tables[0].Rows[0]["FSort"].ToString();
                            txtLevel.Text = dsDetail.Tables[0].Rows[0]["FLevel"].ToString();
                            blReadOnly.Value = Convert.ToBoolean(dsDetail.Tables[0].Rows[0]["FReadonly"]);
                            blSysTag.Value = Convert.ToBoolean(dsDetail.Tables[0].Rows[0]["fsystem"]);
                            dtLastDate.Value = Convert.ToDateTime(dsDetail.Tables[0].Rows[0]["fdate"]);
                            this.txtOperator.Text = FacadeInit("GetOperatorName", new Hashtable()).ToString();
                        }
                    }
                    MethodSetAmendState();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 界面状态设置
        /// </summary>
        /// <param name="isNew"></param>
        public void MethodSetState(bool isNew)
        {
            try
            {
                toolNew.Enabled = isNew ? false : true;
                toolAmend.Enabled = isNew ? false : true;
                toolSave.Enabled = isNew ? true : false;
                toolCancel.Enabled = isNew ? true : false;
                toolDelete.Enabled = isNew ? false : true;
                toolRefresh.Enabled = isNew ? false : true;
                toolExit.Enabled = isNew ? false : true;

                txtSysKey.TextBoxEnabled = isNew ? true : false;
                txtKey.TextBoxEnabled = isNew ? true : false;
                txtValue.TextBoxEnabled = isNew ? true : false;
                txtContentDescript.TextBoxEnabled = isNew ? true : false;
                txtExplain.TextBoxEnabled = isNew ? true : false;
                txtFormat.TextBoxEnabled = isNew ? true : false;
                txtBaseBill.TextBoxEnabled = isNew ? true : false;
                intSort.TextBoxEnabled = isNew ? true : false;
                txtLevel.TextBoxEnabled = isNew ? true : false;
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 修改界面
        /// </summary>
        public void MethodSetAmendState()
        {
            try
            {
                Hashtable ht = new Hashtable();

                toolNew.Enabled = false;
                toolAmend.Enabled = false;
                toolSave.Enabled = true;
                toolCancel.Enabled = true;
                toolDelete.Enabled = false;
                toolRefresh.Enabled = false;
                toolExit.Enabled = false;

                ht.Add("SysKey", sysKey);
                ht.Add("Key", key);
                // The flags are fetched with the sysKey/key fields, not the text boxes, so they
                // describe the row as stored, before any edit.
                isReadOnly = Convert.ToBoolean(FacadeInit("isReadOnly", ht));
                isSystem = Convert.ToBoolean(FacadeInit("isSystem", ht));

                if (isSystem)
                {
                    txtSysKey.TextBoxEnabled = false;
                    txtKey.TextBoxEnabled = false;
                    txtValue.TextBoxEnabled = true;
                    txtContentDescript.TextBoxEnabled = false;
                    txtExplain.TextBoxEnabled = false;
                    txtFormat.TextBoxEnabled = false;
                    txtBaseBill.TextBoxEnabled = false;
                    intSort.TextBoxEnabled = false;
                    txtLevel.TextBoxEnabled = false;
                    if (isReadOnly)
                    {
                        txtValue.TextBoxEnabled = false;
                    }
                    txtValue.Select();
                    txtValue.Focus();
                }
                else
                {
                    txtSysKey.TextBoxEnabled = true ;
                    txtKey.TextBoxEnabled = true;
                    txtValue.TextBoxEnabled = true;
                    txtContentDescript.TextBoxEnabled = true;
                    txtExplain.TextBoxEnabled = true;
                    txtFormat.TextBoxEnabled = true;
                    txtBaseBill.TextBoxEnabled = true;
                    intSort.TextBoxEnabled = true;
                    txtLevel.TextBoxEnabled = true;
                    txtSysKey.Select();
                    txtSysKey.Focus();
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void MethodDelete()
        {
            try
            {
                if (!MethodJudgeRight("删除"))
                {
                    return;
                }
                if (sysKey == string.Empty || key == string.Empty)
                {
                    ShowMessage("要删除的参数不存在或已经删除!");
                    return;
                }
                Hashtable ht = new Hashtable();
                ht.Add("SysKey", sysKey);
                ht.Add("Key", key);
                isSystem = Convert.ToBoolean(FacadeInit("isSystem", ht));
                if (isSystem)
                {
                    ShowMessage("规则主键["+sysKey+"],索引主键["+key+"]是系统内置参数,不能删除!");
                    return;
                }
                if (MessageBox.Show("确认删除规则主键[" + sysKey + "],索引主键[" + key + "]的参数吗?", "系统提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Both keys pass through SqlText before being placed inside quotes: a key of
                    // a'b becomes a''b in the statement.
                    string[] sqlStr ={"delete T_SystemProfile where FCategory='" + SqlText(sysKey) + "' and FKey='" + SqlText(key) + "'"};
                    Hashtable tb = new Hashtable();
                    tb.Add("Sql", sqlStr[0]);
                    String msg = FacadeInit("execSqlString", tb).ToString();

                    // After a delete the keys are cleared but the controls still show the removed
                    // row. A later amend or delete then reports that the parameter does not exist.
                    if (msg == string.Empty)
                    {
                        ShowMessage("删除成功!");
                        sysKey = string.Empty;
                        key = string.Empty;
                    }
                    else
                    {
                        ShowMessage(msg);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        public void MethodSave()
        {
            try
            {
                string [] sqlStr = new string[1];

                switch (formParas)
                {
                    case "New":
                        // The insert fixes Fsystem at 0, so rows created here are never system
                        // rows. FReadonly is written as '0' or '1' through Convert.ToInt32 of the
                        // checkbox value.
                        if (PublicString.OperatorInfo.DBType.ToLower() == "oracle")
                        {
                        // The date literal is the client's short date string parsed with the
                        // yyyy-mm-dd mask, so it only parses when the current culture's short date
                        // uses that order.
                        sqlStr[0] = " Insert into t_SystemProfile (FCategory,FKey,FValue,FReadonly,FDescription,FLevel,FExplanation,FFormat,FSort,Bz,Czry,Fdate,Fsystem) " +
                                  " Values('" + SqlText(txtSysKey.Text) + "','" + SqlText(txtKey.Text) + "','" + SqlText(txtValue.Text) + "','" + Convert.ToInt32(blReadOnly.Value) + "','" + SqlText(txtContentDescript.Text) + "', '" +
                                  SqlText(txtLevel.Text) + "','" + SqlText(txtExplain.Text) + "','" + SqlText(txtFormat.Text) + "','" + SqlText(intSort.Text) + "','" + SqlText(txtBaseBill.Text) + "','" + SqlText(txtOperator.Text) + "', To_date('" + DateTime.Now.ToShortDateString() + "','yyyy-mm-dd'),0)";
                        }
                        if (PublicString.OperatorInfo.DBType.ToLower() == "sqlserver")
                        {
                            // Here the date is the DateTime converted back to text in the current
                            // culture's format, embedded as a quoted string for SQL Server to
                            // interpret.
                            sqlStr[0] = " insert into t_SystemProfile (FCategory,FKey,FValue,FReadonly,FDescription,FLevel,FExplanation,FFormat,FSort,Bz,Czry,Fdate,Fsystem) " +
                             " values('" + SqlText(txtSysKey.Text) + "','" + SqlText(txtKey.Text) + "','" + SqlText(txtValue.Text) + "','" + Convert.ToInt32(blReadOnly.Value) + "','" + SqlText(txtContentDescript.Text) + "', '" +
                             SqlText(txtLevel.Text) + "','" + SqlText(txtExplain.Text) + "','" + SqlText(txtFormat.Text) + "','" + SqlText(intSort.Text) + "','" + SqlText(txtBaseBill.Text) + "','" + SqlText(txtOperator.Text) + "', '" + Convert.ToDateTime(DateTime.Now.ToShortDateString()) + "',0)";
                        }
                        break;
                    case "Amend":
                        if (PublicString.OperatorInfo.DBType.ToLower() == "oracle")
                        {
                            // SET takes the category and key from the text boxes while WHERE uses
                            // the stored sysKey/key. Editing those two fields on a non-system row
                            // therefore renames the row in place.
                            sqlStr[0] = " Update t_systemProfile set FCategory='" + SqlText(txtSysKey.Text) + "',FKey='" + SqlText(txtKey.Text) + "',FValue='" + SqlText(txtValue.Text) +
                            "', FReadonly='" + Convert.ToInt32(blReadOnly.Value) + "',FDescription='" + SqlText(txtContentDescript.Text) + "',FLevel='" + SqlText(txtLevel.Text) +
                            "',FExplanation='" + SqlText(txtExplain.Text) + "', FFormat='" + SqlText(txtFormat.Text) + "',FSort='" + SqlText(intSort.Text) + "',BZ='" + SqlText(txtBaseBill.Text) + "',CZRY='" + SqlText(txtOperator.Text) + "',FDate=to_date('" + DateTime.Now.ToShortDateString() +
                            "','yyyy-mm-dd') Where FCategory='" + SqlText(sysKey) + "' and FKey='" + SqlText(key) + "'";
                        }
                        if (PublicString.OperatorInfo.DBType.ToLower() == "sqlserver")
                        {
                            sqlStr[0] = " Update t_systemProfile set FCategory='" + SqlText(txtSysKey.Text) + "',FKey='" + SqlText(txtKey.Text) + "',FValue='" + SqlText(txtValue.Text) +
                            "', FReadonly='" + Convert.ToInt32(blReadOnly.Value) + "',FDescription='" + SqlText(txtContentDescript.Text) + "',FLevel='" + SqlText(txtLevel.Text) +
                            "',FExplanation='" + SqlText(txtExplain.Text) + "', FFormat='" + SqlText(txtFormat.Text) + "',FSort='" + SqlText(intSort.Text) + "',BZ='" + SqlText(txtBaseBill.Text) + "',CZRY='" + SqlText(txtOperator.Text) + "',FDate='" + DateTime.Now.ToShortDateString() +
                            "' Where FCategory='" + SqlText(sysKey) + "' and FKey='" + SqlText(key) + "'";
                        }
                        
                        break;
                }
                Hashtable ht = new Hashtable();
                ht.Add("Sql", sqlStr[0]);
                string str = FacadeInit("execSqlString", ht).ToString();
                // On success the keys are copied from the text boxes, so a new or renamed row
                // becomes the current one; the mode returns to Browse without reloading. On
                // failure the form stays in edit mode and shows the returned text.
                if (str == string.Empty)
                {
                    ShowMessage("保存成功!");
                    sysKey = txtSysKey.Text;
                    key = txtKey.Text;
                    formParas = "Browse";
                    MethodSetState(false);
                }
                else
                {
                    ShowMessage(str);
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }
        /// <summary>
        /// SQL 字符串常量转义
        /// </summary>
        private static string SqlText(string value)
        {
            // A null becomes an empty string, and each single quote is doubled so the value cannot
            // end the surrounding '...' literal: it's becomes it''s.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        //判断权限------------------------------------
        private bool MethodJudgeRight(string rightInfo)
        {
            // The inherited rightModelGuid, together with the action name, is checked by
            // GetRightValue. A refusal shows a message, so callers only need to return.
            if (GetRightValue(rightModelGuid, rightInfo))
            {                
                return true;
            }
            else
            {
                ShowMessage("没有权限");
                return false;
            }
        }
        private object FacadeInit(string MethodName, Hashtable table)
        {
            // The accesser is built once, on first use, from the inherited facadeURL and linkType,
            // and is reused for every later call.
            if (accesser == null)
            {
                accesser = new NetAccesser(facadeURL, linkType);
            }

            // Every call targets SystemProfileFacade1 with the current user's GUID; MethodName
            // chooses the server operation and the Hashtable carries its named arguments.
            object obj = accesser.DoPostBack("SystemProfileFacade1", PublicString.UserGuid, MethodName, table);

            if (accesser.HasError)
            {
                //捕捉错误
                throw new Exception(accesser.Error.Message);
            }

            if (obj == null)
            {
                return null;
            }

            return obj;
        }
        #endregion
        /// <summary>
        ///  清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-generated layout: a toolbar, a status strip and a panel holding thirteen field
        /// controls. The date, system flag, read-only flag and operator controls are created with
        /// TextBoxEnabled false, and no method enables them, so they only display values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetail));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolNew = new System.Windows.Forms.ToolStripButton();
            this.toolAmend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolExit = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.intSort = new Romens.Common.Win.Controls.RmInteger();
            this.dtLastDate = new Romens.Common.Win.Controls.RmDateTime();
            this.blSysTag = new Romens.Common.Win.Controls.RmBoolean();
            this.blReadOnly = new Romens.Common.Win.Controls.RmBoolean();
            this.txtOperator = new Romens.Common.Win.Controls.RmText();
            this.txtBaseBill = new Romens.Common.Win.Controls.RmText();
            this.txtFormat = new Romens.Common.Win.Controls.RmText();
            this.txtExplain = new Romens.Common.Win.Controls.RmText();
            this.txtContentDescript = new Romens.Common.Win.Controls.RmText();
            this.txtValue = new Romens.Common.Win.Controls.RmText();
            this.txtLevel = new Romens.Common.Win.Controls.RmText();
            this.txtKey = new Romens.Common.Win.Controls.RmText();
            this.txtSysKey = new Romens.Common.Win.Controls.RmText();
            this.toolStrip1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolNew,
            this.toolAmend,
            this.toolStripSeparator3,
            this.toolSave,
            this.toolCancel,
            this.toolStripSeparator1,
            this.toolDelete,
            this.toolStripSeparator2,
            this.toolRefresh,
            this.toolStripSeparator5,
            this.toolExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(572, 35);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolNew
            // 
            this.toolNew.Image = ((System.Drawing.Image)(resources.GetObject("toolNew.Image")));
            this.toolNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNew.Name = "toolNew";
            this.toolNew.Size = new System.Drawing.Size(33, 32);
            this.toolNew.Text = "新增";
            this.toolNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolAmend
            // 
            this.toolAmend.Image = ((System.Drawing.Image)(resources.GetObject("toolAmend.Image")));
            this.toolAmend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAmend.Name = "toolAmend";
            this.toolAmend.Size = new System.Drawing.Size(33, 32);
            this.toolAmend.Text = "修改";
            this.toolAmend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // toolSave
            // 
            this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(33, 32);
            this.toolSave.Text = "保存";
            this.toolSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolCancel
            // 
            this.toolCancel.Image = ((System.Drawing.Image)(resources.GetObject("toolCancel.Image")));
            this.toolCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCancel.Name = "toolCancel";
            this.toolCancel.Size = new System.Drawing.Size(33, 32);
            this.toolCancel.Text = "放弃";
            this.toolCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // toolDelete
            // 
            this.toolDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolDelete.Image")));
            this.toolDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDelete.Name = "toolDelete";
            this.toolDelete.Size = new System.Drawing.Size(33, 32);
            this.toolDelete.Text = "删除";
            this.toolDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // toolRefresh
            // 
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(33, 32);
            this.toolRefresh.Text = "刷新";
            this.toolRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // toolExit
            // 
            this.toolExit.Image = ((System.Drawing.Image)(resources.GetObject("toolExit.Image")));
            this.toolExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExit.Name = "toolExit";
            this.toolExit.Size = new System.Drawing.Size(33, 32);
            this.toolExit.Text = "退出";
            this.toolExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 246);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(572, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.intSort);
            this.pnlMain.Controls.Add(this.dtLastDate);
            this.pnlMain.Controls.Add(this.blSysTag);
            this.pnlMain.Controls.Add(this.blReadOnly);
            this.pnlMain.Controls.Add(this.txtOperator);
            this.pnlMain.Controls.Add(this.txtBaseBill);
            this.pnlMain.Controls.Add(this.txtFormat);
            this.pnlMain.Controls.Add(this.txtExplain);
            this.pnlMain.Controls.Add(this.txtContentDescript);
            this.pnlMain.Controls.Add(this.txtValue);
            this.pnlMain.Controls.Add(this.txtLevel);
            this.pnlMain.Controls.Add(this.txtKey);
            this.pnlMain.Controls.Add(this.txtSysKey);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 35);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(572, 211);
            this.pnlMain.TabIndex = 14;
            // 
            // intSort
            // 
            this.intSort.AimField = "";
            this.intSort.Caption = "排序:";
            this.intSort.CaptionWidth = 60;
            this.intSort.CtrlObject = null;
            this.intSort.DefaultValue = "";
            this.intSort.FacadeURL = "";
            this.intSort.FieldName = "";
            this.intSort.IsMust = false;
            this.intSort.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.intSort.Location = new System.Drawing.Point(299, 8);
            this.intSort.MaxValue = 0;
            this.intSort.MinValue = 0;
            this.intSort.Name = "intSort";
            this.intSort.NetInfo = "";
            this.intSort.Relation = "";
            this.intSort.Size = new System.Drawing.Size(260, 20);
            this.intSort.SysDate = new System.DateTime(((long)(0)));
            this.intSort.TabIndex = 7;
            this.intSort.TextBoxEnabled = true;
            this.intSort.Value = 0;
            // 
            // dtLastDate
            // 
            this.dtLastDate.AimField = "";
            this.dtLastDate.Caption = "日期:";
            this.dtLastDate.CaptionWidth = 60;
            this.dtLastDate.CtrlObject = null;
            this.dtLastDate.DefaultValue = "";
            this.dtLastDate.FacadeURL = "";
            this.dtLastDate.FieldName = "";
            this.dtLastDate.IsMust = false;
            this.dtLastDate.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.dtLastDate.Location = new System.Drawing.Point(299, 142);
            this.dtLastDate.MaxValue = "";
            this.dtLastDate.MinValue = "";
            this.dtLastDate.Name = "dtLastDate";
            this.dtLastDate.NetInfo = "";
            this.dtLastDate.Relation = "";
            this.dtLastDate.Size = new System.Drawing.Size(260, 21);
            this.dtLastDate.SysDate = new System.DateTime(((long)(0)));
            this.dtLastDate.TabIndex = 13;
            this.dtLastDate.TextBoxEnabled = false;
            this.dtLastDate.Value = new System.DateTime(2010, 2, 10, 0, 0, 0, 0);
            // 
            // blSysTag
            // 
            this.blSysTag.AimField = "";
            this.blSysTag.Caption = "系统标志:";
            this.blSysTag.CaptionWidth = 60;
            this.blSysTag.CtrlObject = null;
            this.blSysTag.DefaultValue = "";
            this.blSysTag.FacadeURL = "";
            this.blSysTag.FieldName = "";
            this.blSysTag.IsMust = false;
            this.blSysTag.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.blSysTag.Location = new System.Drawing.Point(299, 89);
            this.blSysTag.Name = "blSysTag";
            this.blSysTag.NetInfo = "";
            this.blSysTag.Relation = "";
            this.blSysTag.Size = new System.Drawing.Size(260, 20);
            this.blSysTag.SysDate = new System.DateTime(((long)(0)));
            this.blSysTag.TabIndex = 11;
            this.blSysTag.TextBoxEnabled = false;
            this.blSysTag.Value = false;
            // 
            // blReadOnly
            // 
            this.blReadOnly.AimField = "";
            this.blReadOnly.Caption = "只读属性:";
            this.blReadOnly.CaptionWidth = 60;
            this.blReadOnly.CtrlObject = null;
            this.blReadOnly.DefaultValue = "";
            this.blReadOnly.FacadeURL = "";
            this.blReadOnly.FieldName = "";
            this.blReadOnly.IsMust = false;
            this.blReadOnly.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.blReadOnly.Location = new System.Drawing.Point(299, 62);
            this.blReadOnly.Name = "blReadOnly";
            this.blReadOnly.NetInfo = "";
            this.blReadOnly.Relation = "";
            this.blReadOnly.Size = new System.Drawing.Size(260, 20);
            this.blReadOnly.SysDate = new System.DateTime(((long)(0)));
            this.blReadOnly.TabIndex = 10;
            this.blReadOnly.TextBoxEnabled = false;
            this.blReadOnly.Value = false;
            // 
            // txtOperator
            // 
            this.txtOperator.AimField = "";
            this.txtOperator.AttachInfo = "";
            this.txtOperator.AttachWhere = "";
            this.txtOperator.AutoTab = true;
            this.txtOperator.Caption = "操作人员:";
            this.txtOperator.CaptionWidth = 60;
            this.txtOperator.Code = "";
            this.txtOperator.CtrlObject = null;
            this.txtOperator.DataSelectType = "";
            this.txtOperator.DefaultValue = "";
            this.txtOperator.FacadeURL = "";
            this.txtOperator.FieldName = "";
            this.txtOperator.GUID = "";
            this.txtOperator.HideCols = "";
            this.txtOperator.IsMust = false;
            this.txtOperator.IsSpaceAllSelect = false;
            this.txtOperator.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtOperator.Location = new System.Drawing.Point(299, 115);
            this.txtOperator.MaxLength = 32767;
            this.txtOperator.Multiline = false;
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.NetInfo = "";
            this.txtOperator.OriGuid = "";
            this.txtOperator.OriValue = "";
            this.txtOperator.QuoteColumns = "";
            this.txtOperator.QuoteValues = "";
            this.txtOperator.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtOperator.Relation = "";
            this.txtOperator.SelectCode = "";
            this.txtOperator.SelectGuid = "";
            this.txtOperator.SelectName = "";
            this.txtOperator.SelectOther = "";
            this.txtOperator.SelectValueOther = "";
            this.txtOperator.Size = new System.Drawing.Size(260, 21);
            this.txtOperator.SysDate = new System.DateTime(((long)(0)));
            this.txtOperator.TabIndex = 12;
            this.txtOperator.TextBoxEnabled = false;
            this.txtOperator.Type = Romens.Common.Win.Controls.emTextBoxType.SelectText;
            this.txtOperator.Value = "";
            // 
            // txtBaseBill
            // 
            this.txtBaseBill.AimField = "";
            this.txtBaseBill.AttachInfo = "";
            this.txtBaseBill.AttachWhere = "";
            this.txtBaseBill.AutoTab = true;
            this.txtBaseBill.Caption = "影响单据:";
            this.txtBaseBill.CaptionWidth = 60;
            this.txtBaseBill.Code = "";
            this.txtBaseBill.CtrlObject = null;
            this.txtBaseBill.DataSelectType = "";
            this.txtBaseBill.DefaultValue = "";
            this.txtBaseBill.FacadeURL = "";
            this.txtBaseBill.FieldName = "";
            this.txtBaseBill.GUID = "";
            this.txtBaseBill.HideCols = "";
            this.txtBaseBill.IsMust = false;
            this.txtBaseBill.IsSpaceAllSelect = false;
            this.txtBaseBill.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtBaseBill.Location = new System.Drawing.Point(15, 169);
            this.txtBaseBill.MaxLength = 32767;
            this.txtBaseBill.Multiline = false;
            this.txtBaseBill.Name = "txtBaseBill";
            this.txtBaseBill.NetInfo = "";
            this.txtBaseBill.OriGuid = "";
            this.txtBaseBill.OriValue = "";
            this.txtBaseBill.QuoteColumns = "";
            this.txtBaseBill.QuoteValues = "";
            this.txtBaseBill.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtBaseBill.Relation = "";
            this.txtBaseBill.SelectCode = "";
            this.txtBaseBill.SelectGuid = "";
            this.txtBaseBill.SelectName = "";
            this.txtBaseBill.SelectOther = "";
            this.txtBaseBill.SelectValueOther = "";
            this.txtBaseBill.Size = new System.Drawing.Size(260, 21);
            this.txtBaseBill.SysDate = new System.DateTime(((long)(0)));
            this.txtBaseBill.TabIndex = 6;
            this.txtBaseBill.TextBoxEnabled = true;
            this.txtBaseBill.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtBaseBill.Value = "";
            // 
            // txtFormat
            // 
            this.txtFormat.AimField = "";
            this.txtFormat.AttachInfo = "";
            this.txtFormat.AttachWhere = "";
            this.txtFormat.AutoTab = true;
            this.txtFormat.Caption = "格式:";
            this.txtFormat.CaptionWidth = 60;
            this.txtFormat.Code = "";
            this.txtFormat.CtrlObject = null;
            this.txtFormat.DataSelectType = "";
            this.txtFormat.DefaultValue = "";
            this.txtFormat.FacadeURL = "";
            this.txtFormat.FieldName = "";
            this.txtFormat.GUID = "";
            this.txtFormat.HideCols = "";
            this.txtFormat.IsMust = false;
            this.txtFormat.IsSpaceAllSelect = false;
            this.txtFormat.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtFormat.Location = new System.Drawing.Point(15, 142);
            this.txtFormat.MaxLength = 32767;
            this.txtFormat.Multiline = false;
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.NetInfo = "";
            this.txtFormat.OriGuid = "";
            this.txtFormat.OriValue = "";
            this.txtFormat.QuoteColumns = "";
            this.txtFormat.QuoteValues = "";
            this.txtFormat.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtFormat.Relation = "";
            this.txtFormat.SelectCode = "";
            this.txtFormat.SelectGuid = "";
            this.txtFormat.SelectName = "";
            this.txtFormat.SelectOther = "";
            this.txtFormat.SelectValueOther = "";
            this.txtFormat.Size = new System.Drawing.Size(260, 21);
            this.txtFormat.SysDate = new System.DateTime(((long)(0)));
            this.txtFormat.TabIndex = 5;
            this.txtFormat.TextBoxEnabled = true;
            this.txtFormat.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtFormat.Value = "";
            // 
            // txtExplain
            // 
            this.txtExplain.AimField = "";
            this.txtExplain.AttachInfo = "";
            this.txtExplain.AttachWhere = "";
            this.txtExplain.AutoTab = true;
            this.txtExplain.Caption = "内容解释:";
            this.txtExplain.CaptionWidth = 60;
            this.txtExplain.Code = "";
            this.txtExplain.CtrlObject = null;
            this.txtExplain.DataSelectType = "";
            this.txtExplain.DefaultValue = "";
            this.txtExplain.FacadeURL = "";
            this.txtExplain.FieldName = "";
            this.txtExplain.GUID = "";
            this.txtExplain.HideCols = "";
            this.txtExplain.IsMust = false;
            this.txtExplain.IsSpaceAllSelect = false;
            this.txtExplain.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtExplain.Location = new System.Drawing.Point(15, 115);
            this.txtExplain.MaxLength = 32767;
            this.txtExplain.Multiline = false;
            this.txtExplain.Name = "txtExplain";
            this.txtExplain.NetInfo = "";
            this.txtExplain.OriGuid = "";
            this.txtExplain.OriValue = "";
            this.txtExplain.QuoteColumns = "";
            this.txtExplain.QuoteValues = "";
            this.txtExplain.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtExplain.Relation = "";
            this.txtExplain.SelectCode = "";
            this.txtExplain.SelectGuid = "";
            this.txtExplain.SelectName = "";
            this.txtExplain.SelectOther = "";
            this.txtExplain.SelectValueOther = "";
            this.txtExplain.Size = new System.Drawing.Size(260, 21);
            this.txtExplain.SysDate = new System.DateTime(((long)(0)));
            this.txtExplain.TabIndex = 4;
            this.txtExplain.TextBoxEnabled = true;
            this.txtExplain.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtExplain.Value = "";
            // 
            // txtContentDescript
            // 
            this.txtContentDescript.AimField = "";
            this.txtContentDescript.AttachInfo = "";
            this.txtContentDescript.AttachWhere = "";
            this.txtContentDescript.AutoTab = true;
            this.txtContentDescript.Caption = "内容描述:";
            this.txtContentDescript.CaptionWidth = 60;
            this.txtContentDescript.Code = "";
            this.txtContentDescript.CtrlObject = null;
            this.txtContentDescript.DataSelectType = "";
            this.txtContentDescript.DefaultValue = "";
            this.txtContentDescript.FacadeURL = "";
            this.txtContentDescript.FieldName = "";
            this.txtContentDescript.GUID = "";
            this.txtContentDescript.HideCols = "";
            this.txtContentDescript.IsMust = false;
            this.txtContentDescript.IsSpaceAllSelect = false;
            this.txtContentDescript.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtContentDescript.Location = new System.Drawing.Point(15, 88);
            this.txtContentDescript.MaxLength = 32767;
            this.txtContentDescript.Multiline = false;
            this.txtContentDescript.Name = "txtContentDescript";
            this.txtContentDescript.NetInfo = "";
            this.txtContentDescript.OriGuid = "";
            this.txtContentDescript.OriValue = "";
            this.txtContentDescript.QuoteColumns = "";
            this.txtContentDescript.QuoteValues = "";
            this.txtContentDescript.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtContentDescript.Relation = "";
            this.txtContentDescript.SelectCode = "";
            this.txtContentDescript.SelectGuid = "";
            this.txtContentDescript.SelectName = "";
            this.txtContentDescript.SelectOther = "";
            this.txtContentDescript.SelectValueOther = "";
            this.txtContentDescript.Size = new System.Drawing.Size(260, 21);
            this.txtContentDescript.SysDate = new System.DateTime(((long)(0)));
            this.txtContentDescript.TabIndex = 3;
            this.txtContentDescript.TextBoxEnabled = true;
            this.txtContentDescript.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtContentDescript.Value = "";
            // 
            // txtValue
            // 
            this.txtValue.AimField = "";
            this.txtValue.AttachInfo = "";
            this.txtValue.AttachWhere = "";
            this.txtValue.AutoTab = true;
            this.txtValue.Caption = "值:";
            this.txtValue.CaptionWidth = 60;
            this.txtValue.Code = "";
            this.txtValue.CtrlObject = null;
            this.txtValue.DataSelectType = "";
            this.txtValue.DefaultValue = "";
            this.txtValue.FacadeURL = "";
            this.txtValue.FieldName = "";
            this.txtValue.GUID = "";
            this.txtValue.HideCols = "";
            this.txtValue.IsMust = false;
            this.txtValue.IsSpaceAllSelect = false;
            this.txtValue.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtValue.Location = new System.Drawing.Point(15, 61);
            this.txtValue.MaxLength = 32767;
            this.txtValue.Multiline = false;
            this.txtValue.Name = "txtValue";
            this.txtValue.NetInfo = "";
            this.txtValue.OriGuid = "";
            this.txtValue.OriValue = "";
            this.txtValue.QuoteColumns = "";
            this.txtValue.QuoteValues = "";
            this.txtValue.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtValue.Relation = "";
            this.txtValue.SelectCode = "";
            this.txtValue.SelectGuid = "";
            this.txtValue.SelectName = "";
            this.txtValue.SelectOther = "";
            this.txtValue.SelectValueOther = "";
            this.txtValue.Size = new System.Drawing.Size(260, 21);
            this.txtValue.SysDate = new System.DateTime(((long)(0)));
            this.txtValue.TabIndex = 2;
            this.txtValue.TextBoxEnabled = true;
            this.txtValue.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtValue.Value = "";
            // 
            // txtLevel
            // 
            this.txtLevel.AimField = "";
            this.txtLevel.AttachInfo = "";
            this.txtLevel.AttachWhere = "";
            this.txtLevel.AutoTab = true;
            this.txtLevel.Caption = "级次值:";
            this.txtLevel.CaptionWidth = 60;
            this.txtLevel.Code = "";
            this.txtLevel.CtrlObject = null;
            this.txtLevel.DataSelectType = "";
            this.txtLevel.DefaultValue = "";
            this.txtLevel.FacadeURL = "";
            this.txtLevel.FieldName = "";
            this.txtLevel.GUID = "";
            this.txtLevel.HideCols = "";
            this.txtLevel.IsMust = false;
            this.txtLevel.IsSpaceAllSelect = false;
            this.txtLevel.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtLevel.Location = new System.Drawing.Point(299, 34);
            this.txtLevel.MaxLength = 32767;
            this.txtLevel.Multiline = false;
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.NetInfo = "";
            this.txtLevel.OriGuid = "";
            this.txtLevel.OriValue = "";
            this.txtLevel.QuoteColumns = "";
            this.txtLevel.QuoteValues = "";
            this.txtLevel.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtLevel.Relation = "";
            this.txtLevel.SelectCode = "";
            this.txtLevel.SelectGuid = "";
            this.txtLevel.SelectName = "";
            this.txtLevel.SelectOther = "";
            this.txtLevel.SelectValueOther = "";
            this.txtLevel.Size = new System.Drawing.Size(260, 21);
            this.txtLevel.SysDate = new System.DateTime(((long)(0)));
            this.txtLevel.TabIndex = 9;
            this.txtLevel.TextBoxEnabled = true;
            this.txtLevel.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtLevel.Value = "";
            // 
            // txtKey
            // 
            this.txtKey.AimField = "";
            this.txtKey.AttachInfo = "";
            this.txtKey.AttachWhere = "";
            this.txtKey.AutoTab = true;
            this.txtKey.Caption = "索引主键:";
            this.txtKey.CaptionWidth = 60;
            this.txtKey.Code = "";
            this.txtKey.CtrlObject = null;
            this.txtKey.DataSelectType = "";
            this.txtKey.DefaultValue = "";
            this.txtKey.FacadeURL = "";
            this.txtKey.FieldName = "";
            this.txtKey.GUID = "";
            this.txtKey.HideCols = "";
            this.txtKey.IsMust = false;
            this.txtKey.IsSpaceAllSelect = false;
            this.txtKey.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtKey.Location = new System.Drawing.Point(15, 34);
            this.txtKey.MaxLength = 32767;
            this.txtKey.Multiline = false;
            this.txtKey.Name = "txtKey";
            this.txtKey.NetInfo = "";
            this.txtKey.OriGuid = "";
            this.txtKey.OriValue = "";
            this.txtKey.QuoteColumns = "";
            this.txtKey.QuoteValues = "";
            this.txtKey.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtKey.Relation = "";
            this.txtKey.SelectCode = "";
            this.txtKey.SelectGuid = "";
            this.txtKey.SelectName = "";
            this.txtKey.SelectOther = "";
            this.txtKey.SelectValueOther = "";
            this.txtKey.Size = new System.Drawing.Size(260, 21);
            this.txtKey.SysDate = new System.DateTime(((long)(0)));
            this.txtKey.TabIndex = 1;
            this.txtKey.TextBoxEnabled = true;
            this.txtKey.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtKey.Value = "";
            // 
            // txtSysKey
            // 
            this.txtSysKey.AimField = "";
            this.txtSysKey.AttachInfo = "";
            this.txtSysKey.AttachWhere = "";
            this.txtSysKey.AutoTab = true;
            this.txtSysKey.Caption = "规则主键:";
            this.txtSysKey.CaptionWidth = 60;
            this.txtSysKey.Code = "";
            this.txtSysKey.CtrlObject = null;
            this.txtSysKey.DataSelectType = "";
            this.txtSysKey.DefaultValue = "";
            this.txtSysKey.FacadeURL = "";
            this.txtSysKey.FieldName = "";
            this.txtSysKey.GUID = "";
            this.txtSysKey.HideCols = "";
            this.txtSysKey.IsMust = false;
            this.txtSysKey.IsSpaceAllSelect = false;
            this.txtSysKey.LinkType = Romens.RCP.NET.emLinkType.HttpLink;
            this.txtSysKey.Location = new System.Drawing.Point(15, 7);
            this.txtSysKey.MaxLength = 32767;
            this.txtSysKey.Multiline = false;
            this.txtSysKey.Name = "txtSysKey";
            this.txtSysKey.NetInfo = "";
            this.txtSysKey.OriGuid = "";
            this.txtSysKey.OriValue = "";
            this.txtSysKey.QuoteColumns = "";
            this.txtSysKey.QuoteValues = "";
            this.txtSysKey.RefreshType = Romens.Common.Win.Controls.emRefreshType.OnValueChanging;
            this.txtSysKey.Relation = "";
            this.txtSysKey.SelectCode = "";
            this.txtSysKey.SelectGuid = "";
            this.txtSysKey.SelectName = "";
            this.txtSysKey.SelectOther = "";
            this.txtSysKey.SelectValueOther = "";
            this.txtSysKey.Size = new System.Drawing.Size(260, 21);
            this.txtSysKey.SysDate = new System.DateTime(((long)(0)));
            this.txtSysKey.TabIndex = 0;
            this.txtSysKey.TextBoxEnabled = true;
            this.txtSysKey.Type = Romens.Common.Win.Controls.emTextBoxType.NormalText;
            this.txtSysKey.Value = "";
            // 
            // frmDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 268);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmDetail";
            this.Text = "系统参数设置";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
