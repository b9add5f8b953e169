/*
 * Account dialog: the constructor fills the three boxes from AppSystem.UserInfo, OK copies the
 * user ID, password and author back into it and closes, and Cancel closes without touching it.
 */
using System;
using System.Windows.Forms;

namespace GCalEditor
{
    public partial class FormUserInfo : Form
    {
        public FormUserInfo()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the text boxes exist.
            textUserID.Text = AppSystem.UserInfo.UserID;
            textPassword.Text = AppSystem.UserInfo.Password;
            textAuthor.Text = AppSystem.UserInfo.Author;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            AppSystem.UserInfo.UserID = textUserID.Text;
            AppSystem.UserInfo.Password = textPassword.Text;
            AppSystem.UserInfo.Author = textAuthor.Text;
            Close();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
