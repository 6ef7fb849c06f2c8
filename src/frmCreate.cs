/*
 * Dialog that collects a name, version and GUID as plain text. Callers fill the three boxes
 * through the setters, show the dialog, and read the getters, which return whatever the boxes hold
 * with no checking.
 */
using System;
using System.Windows.Forms;

namespace AppGenGUI
{
    public partial class frmCreate : System.Windows.Forms.Form
    {
        public frmCreate()
        {
            InitializeComponent();
        }

		public string getName()
		{
			return txtName.Text;
		}

		public string getVersion()
		{
			return txtVersion.Text;
		}

		public string getGUID()
		{
			return txtGUID.Text;
		}

		public void setName(string name)
		{
			txtName.Text = name;
		}

		public void setVersion(string version)
		{
			txtVersion.Text = version;
		}

		public void setGUID(string guid)
		{
			txtGUID.Text = guid;
		}
    }
}
