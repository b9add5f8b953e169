/*
 * Option dialog over two AppSystem settings: the constructor loads AutoSave and SaveCtrlSize into
 * the check boxes, OK writes both back and closes, and Cancel closes without changing them.
 */
using System;
using System.Windows.Forms;

namespace GCalEditor
{
    public partial class FormOption : Form
    {
        public FormOption()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the check boxes.
            checkAutoSave.Checked = AppSystem.AutoSave;
            checkSaveCtrlSize.Checked = AppSystem.SaveCtrlSize;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            AppSystem.AutoSave = checkAutoSave.Checked;
            AppSystem.SaveCtrlSize = checkSaveCtrlSize.Checked;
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
