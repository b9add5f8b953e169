namespace GCalEditor
{
    partial class FormUserInfo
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
            this.labelUserID = new System.Windows.Forms.Label();
            this.textUserID = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.labelAuthor = new System.Windows.Forms.Label();
            this.textAuthor = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUserID
            // 
            this.labelUserID.Location = new System.Drawing.Point(3, 6);
            this.labelUserID.Size = new System.Drawing.Size(70, 20);
            this.labelUserID.Text = "ユーザーID";
            // 
            // textUserID
            // 
            this.textUserID.Location = new System.Drawing.Point(76, 3);
            this.textUserID.Size = new System.Drawing.Size(160, 21);
            this.textUserID.TabIndex = 0;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(3, 33);
            this.labelPassword.Size = new System.Drawing.Size(70, 20);
            this.labelPassword.Text = "パスワード";
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(76, 30);
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(160, 21);
            this.textPassword.TabIndex = 1;
            // 
            // labelAuthor
            // 
            this.labelAuthor.Location = new System.Drawing.Point(3, 60);
            this.labelAuthor.Size = new System.Drawing.Size(70, 20);
            this.labelAuthor.Text = "作成者";
            // 
            // textAuthor
            // 
            this.textAuthor.Location = new System.Drawing.Point(76, 57);
            this.textAuthor.Size = new System.Drawing.Size(160, 21);
            this.textAuthor.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(76, 87);
            this.buttonOK.Size = new System.Drawing.Size(72, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(164, 87);
            this.buttonCancel.Size = new System.Drawing.Size(72, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormUserInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 114);
            this.Controls.Add(this.labelUserID);
            this.Controls.Add(this.textUserID);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.labelAuthor);
            this.Controls.Add(this.textAuthor);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormUserInfo";
            this.Text = "ユーザー情報設定";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelUserID;
        private System.Windows.Forms.TextBox textUserID;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.TextBox textAuthor;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
