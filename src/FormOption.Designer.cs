namespace GCalEditor
{
    partial class FormOption
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.checkAutoSave = new System.Windows.Forms.CheckBox();
            this.checkSaveCtrlSize = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkAutoSave
            // 
            this.checkAutoSave.Location = new System.Drawing.Point(3, 3);
            this.checkAutoSave.Size = new System.Drawing.Size(234, 20);
            this.checkAutoSave.TabIndex = 0;
            this.checkAutoSave.Text = "同期後に予定を保存する";
            // 
            // checkSaveCtrlSize
            // 
            this.checkSaveCtrlSize.Location = new System.Drawing.Point(3, 29);
            this.checkSaveCtrlSize.Size = new System.Drawing.Size(234, 20);
            this.checkSaveCtrlSize.TabIndex = 1;
            this.checkSaveCtrlSize.Text = "終了時に表示サイズと予定を保存する";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(76, 58);
            this.buttonOK.Size = new System.Drawing.Size(72, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(164, 58);
            this.buttonCancel.Size = new System.Drawing.Size(72, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 86);
            this.Controls.Add(this.checkAutoSave);
            this.Controls.Add(this.checkSaveCtrlSize);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormOption";
            this.Text = "オプション";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkAutoSave;
        private System.Windows.Forms.CheckBox checkSaveCtrlSize;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
