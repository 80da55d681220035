// Stand-in for the edit controls of Romens.Common.Win.Controls (RmText, RmInteger, RmDateTime,
// RmBoolean): a caption label CaptionWidth wide, then the editor. The properties that only the
// designer sets are plain properties.
using System;
using System.Drawing;
using System.Windows.Forms;
using Romens.RCP.NET;

namespace Romens.Common.Win.Controls
{
    public enum emTextBoxType
    {
        NormalText,
        SelectText
    }

    public enum emRefreshType
    {
        OnValueChanging
    }

    public class RmEdit : UserControl
    {
        private readonly Label caption = new Label();
        protected readonly Control editor;

        protected RmEdit(Control editor)
        {
            this.editor = editor;
            editor.Dock = DockStyle.Fill;
            caption.Dock = DockStyle.Left;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(editor);
            Controls.Add(caption);
        }

        public string Caption
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public int CaptionWidth
        {
            get { return caption.Width; }
            set { caption.Width = value; }
        }

        public bool TextBoxEnabled
        {
            get { return editor.Enabled; }
            set { editor.Enabled = value; }
        }

        public string AimField { get; set; }
        public object CtrlObject { get; set; }
        public string DefaultValue { get; set; }
        public string FacadeURL { get; set; }
        public string FieldName { get; set; }
        public bool IsMust { get; set; }
        public emLinkType LinkType { get; set; }
        public string NetInfo { get; set; }
        public string Relation { get; set; }
        public DateTime SysDate { get; set; }
    }

    public class RmText : RmEdit
    {
        public RmText() : base(new TextBox())
        {
        }

        public override string Text
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }

        public string Value
        {
            get { return editor.Text; }
            set { editor.Text = value; }
        }

        public int MaxLength
        {
            get { return ((TextBox)editor).MaxLength; }
            set { ((TextBox)editor).MaxLength = value; }
        }

        public bool Multiline
        {
            get { return ((TextBox)editor).Multiline; }
            set { ((TextBox)editor).Multiline = value; }
        }

        public emTextBoxType Type { get; set; }
        public emRefreshType RefreshType { get; set; }
        public string AttachInfo { get; set; }
        public string AttachWhere { get; set; }
        public bool AutoTab { get; set; }
        public string Code { get; set; }
        public string DataSelectType { get; set; }
        public string GUID { get; set; }
        public string HideCols { get; set; }
        public bool IsSpaceAllSelect { get; set; }
        public string OriGuid { get; set; }
        public string OriValue { get; set; }
        public string QuoteColumns { get; set; }
        public string QuoteValues { get; set; }
        public string SelectCode { get; set; }
        public string SelectGuid { get; set; }
        public string SelectName { get; set; }
        public string SelectOther { get; set; }
        public string SelectValueOther { get; set; }
    }

    /// <summary>Holds an int; its Text is that value, and empty text gives 0.</summary>
    public class RmInteger : RmEdit
    {
        public RmInteger() : base(new TextBox())
        {
        }

        public int Value
        {
            get
            {
                int value;
                return int.TryParse(editor.Text, out value) ? value : 0;
            }
            set { editor.Text = value.ToString(); }
        }

        public override string Text
        {
            get { return Value.ToString(); }
            set { Value = string.IsNullOrEmpty(value) ? 0 : int.Parse(value); }
        }

        public int MaxValue { get; set; }
        public int MinValue { get; set; }
    }

    public class RmDateTime : RmEdit
    {
        public RmDateTime() : base(new DateTimePicker())
        {
        }

        public DateTime Value
        {
            get { return ((DateTimePicker)editor).Value; }
            set { ((DateTimePicker)editor).Value = value; }
        }

        public string MaxValue { get; set; }
        public string MinValue { get; set; }
    }

    public class RmBoolean : RmEdit
    {
        public RmBoolean() : base(new CheckBox())
        {
        }

        public bool Value
        {
            get { return ((CheckBox)editor).Checked; }
            set { ((CheckBox)editor).Checked = value; }
        }
    }
}
