// Stand-in for Romens.Common.Win.FormBase: the base form of the host's modules, with its message
// box and a plain stand-in for the rights service.
using System.Collections.Generic;
using System.Windows.Forms;
using Romens.RCP.NET;

namespace Romens.Common.Win
{
    public enum emMessageButton
    {
        btnOK
    }

    public class FormBase : Form
    {
        /// <summary>Rights the rights service refuses; every other right is granted. Only a test's own call fills it.</summary>
        public static readonly HashSet<string> RevokedRights = new HashSet<string>();

        protected string facadeURL = string.Empty;
        protected emLinkType linkType = emLinkType.HttpLink;
        protected string rightModelGuid = string.Empty;
        protected string formParas = string.Empty;

        public string FacadeURL
        {
            get { return facadeURL; }
            set { facadeURL = value; }
        }

        public emLinkType LinkType
        {
            get { return linkType; }
            set { linkType = value; }
        }

        public string RightModelGuid
        {
            get { return rightModelGuid; }
            set { rightModelGuid = value; }
        }

        public string FormParas
        {
            get { return formParas; }
            set { formParas = value; }
        }

        public void ShowMessage(string text)
        {
            MessageBox.Show(text, "系统提示");
        }

        public void ShowMessage(string text, emMessageButton button)
        {
            ShowMessage(text);
        }

        public bool GetRightValue(string rightModelGuid, string right)
        {
            return !RevokedRights.Contains(right);
        }
    }
}
