namespace GCalEditor
{
    partial class FormSchedule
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.textTitle = new System.Windows.Forms.TextBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.timeStart = new System.Windows.Forms.DateTimePicker();
            this.labelEnd = new System.Windows.Forms.Label();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.timeEnd = new System.Windows.Forms.DateTimePicker();
            this.labelLocation = new System.Windows.Forms.Label();
            this.textLocation = new System.Windows.Forms.TextBox();
            this.labelMemo = new System.Windows.Forms.Label();
            this.textMemo = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(3, 6);
            this.labelTitle.Size = new System.Drawing.Size(50, 20);
            this.labelTitle.Text = "タイトル";
            // 
            // textTitle
            // 
            this.textTitle.Location = new System.Drawing.Point(56, 3);
            this.textTitle.Size = new System.Drawing.Size(181, 21);
            this.textTitle.TabIndex = 0;
            // 
            // labelStart
            // 
            this.labelStart.Location = new System.Drawing.Point(3, 33);
            this.labelStart.Size = new System.Drawing.Size(50, 20);
            this.labelStart.Text = "開始";
            // 
            // dateStart
            // 
            this.dateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateStart.Location = new System.Drawing.Point(56, 30);
            this.dateStart.Size = new System.Drawing.Size(100, 21);
            this.dateStart.TabIndex = 1;
            // 
            // timeStart
            // 
            this.timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeStart.ShowUpDown = true;
            this.timeStart.Location = new System.Drawing.Point(159, 30);
            this.timeStart.Size = new System.Drawing.Size(78, 21);
            this.timeStart.TabIndex = 2;
            // 
            // labelEnd
            // 
            this.labelEnd.Location = new System.Drawing.Point(3, 60);
            this.labelEnd.Size = new System.Drawing.Size(50, 20);
            this.labelEnd.Text = "終了";
            // 
            // dateEnd
            // 
            this.dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateEnd.Location = new System.Drawing.Point(56, 57);
            this.dateEnd.Size = new System.Drawing.Size(100, 21);
            this.dateEnd.TabIndex = 3;
            // 
            // timeEnd
            // 
            this.timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.timeEnd.ShowUpDown = true;
            this.timeEnd.Location = new System.Drawing.Point(159, 57);
            this.timeEnd.Size = new System.Drawing.Size(78, 21);
            this.timeEnd.TabIndex = 4;
            // 
            // labelLocation
            // 
            this.labelLocation.Location = new System.Drawing.Point(3, 87);
            this.labelLocation.Size = new System.Drawing.Size(50, 20);
            this.labelLocation.Text = "場所";
            // 
            // textLocation
            // 
            this.textLocation.Location = new System.Drawing.Point(56, 84);
            this.textLocation.Size = new System.Drawing.Size(181, 21);
            this.textLocation.TabIndex = 5;
            // 
            // labelMemo
            // 
            this.labelMemo.Location = new System.Drawing.Point(3, 114);
            this.labelMemo.Size = new System.Drawing.Size(50, 20);
            this.labelMemo.Text = "メモ";
            // 
            // textMemo
            // 
            this.textMemo.Location = new System.Drawing.Point(56, 111);
            this.textMemo.Multiline = true;
            this.textMemo.Size = new System.Drawing.Size(181, 80);
            this.textMemo.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(76, 197);
            this.buttonOK.Size = new System.Drawing.Size(72, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(164, 197);
            this.buttonCancel.Size = new System.Drawing.Size(72, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 225);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textTitle);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.dateStart);
            this.Controls.Add(this.timeStart);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.timeEnd);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.textLocation);
            this.Controls.Add(this.labelMemo);
            this.Controls.Add(this.textMemo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormSchedule";
            this.Text = "予定";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textTitle;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.DateTimePicker dateStart;
        private System.Windows.Forms.DateTimePicker timeStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.DateTimePicker dateEnd;
        private System.Windows.Forms.DateTimePicker timeEnd;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.TextBox textLocation;
        private System.Windows.Forms.Label labelMemo;
        private System.Windows.Forms.TextBox textMemo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
