namespace istat
{
    partial class formKreatotImportu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.kodowanieCb = new System.Windows.Forms.ComboBox();
            this.naglowekCb = new System.Windows.Forms.CheckBox();
            this.podglad = new System.Windows.Forms.TextBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Kodowanie pliku:";
            // 
            // kodowanieCb
            // 
            this.kodowanieCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kodowanieCb.FormattingEnabled = true;
            this.kodowanieCb.Items.AddRange(new object[] {
            "UTF-8",
            "Windows-1250",
            "ISO-8859-2"});
            this.kodowanieCb.Location = new System.Drawing.Point(120, 12);
            this.kodowanieCb.Name = "kodowanieCb";
            this.kodowanieCb.Size = new System.Drawing.Size(150, 21);
            this.kodowanieCb.TabIndex = 1;
            this.kodowanieCb.SelectedIndexChanged += new System.EventHandler(this.pokazPoczatek);
            // 
            // naglowekCb
            // 
            this.naglowekCb.AutoSize = true;
            this.naglowekCb.Location = new System.Drawing.Point(290, 14);
            this.naglowekCb.Name = "naglowekCb";
            this.naglowekCb.TabIndex = 2;
            this.naglowekCb.Text = "Pierwszy wiersz jest nagłówkiem";
            this.naglowekCb.UseVisualStyleBackColor = true;
            // 
            // podglad
            // 
            this.podglad.Location = new System.Drawing.Point(12, 42);
            this.podglad.Multiline = true;
            this.podglad.Name = "podglad";
            this.podglad.ReadOnly = true;
            this.podglad.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.podglad.Size = new System.Drawing.Size(560, 200);
            this.podglad.TabIndex = 3;
            this.podglad.WordWrap = false;
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(497, 252);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 4;
            this.okBtn.Text = "Importuj";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // formKreatotImportu
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 287);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kodowanieCb);
            this.Controls.Add(this.naglowekCb);
            this.Controls.Add(this.podglad);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formKreatotImportu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import danych towarów";
            this.Shown += new System.EventHandler(this.pokazPoczatek);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox kodowanieCb;
        private System.Windows.Forms.CheckBox naglowekCb;
        private System.Windows.Forms.TextBox podglad;
        private System.Windows.Forms.Button okBtn;
    }
}
