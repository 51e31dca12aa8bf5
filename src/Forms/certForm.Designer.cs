namespace istat
{
    partial class certForm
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
            this.listaCertyfikatow = new System.Windows.Forms.ListView();
            this.kolWlasciciel = new System.Windows.Forms.ColumnHeader();
            this.kolWystawca = new System.Windows.Forms.ColumnHeader();
            this.kolWaznosc = new System.Windows.Forms.ColumnHeader();
            this.okBtn = new System.Windows.Forms.Button();
            this.anulujBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listaCertyfikatow
            // 
            this.listaCertyfikatow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.kolWlasciciel,
            this.kolWystawca,
            this.kolWaznosc});
            this.listaCertyfikatow.FullRowSelect = true;
            this.listaCertyfikatow.HideSelection = false;
            this.listaCertyfikatow.Location = new System.Drawing.Point(12, 12);
            this.listaCertyfikatow.MultiSelect = false;
            this.listaCertyfikatow.Name = "listaCertyfikatow";
            this.listaCertyfikatow.Size = new System.Drawing.Size(520, 200);
            this.listaCertyfikatow.TabIndex = 0;
            this.listaCertyfikatow.UseCompatibleStateImageBehavior = false;
            this.listaCertyfikatow.View = System.Windows.Forms.View.Details;
            // 
            // kolWlasciciel
            // 
            this.kolWlasciciel.Text = "Wystawiony dla";
            this.kolWlasciciel.Width = 200;
            // 
            // kolWystawca
            // 
            this.kolWystawca.Text = "Wystawiony przez";
            this.kolWystawca.Width = 200;
            // 
            // kolWaznosc
            // 
            this.kolWaznosc.Text = "Ważny do";
            this.kolWaznosc.Width = 100;
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(376, 222);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // anulujBtn
            // 
            this.anulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.anulujBtn.Location = new System.Drawing.Point(457, 222);
            this.anulujBtn.Name = "anulujBtn";
            this.anulujBtn.Size = new System.Drawing.Size(75, 23);
            this.anulujBtn.TabIndex = 2;
            this.anulujBtn.Text = "Anuluj";
            this.anulujBtn.UseVisualStyleBackColor = true;
            // 
            // certForm
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.anulujBtn;
            this.ClientSize = new System.Drawing.Size(544, 257);
            this.Controls.Add(this.listaCertyfikatow);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.anulujBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "certForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybierz certyfikat do podpisu";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listaCertyfikatow;
        private System.Windows.Forms.ColumnHeader kolWlasciciel;
        private System.Windows.Forms.ColumnHeader kolWystawca;
        private System.Windows.Forms.ColumnHeader kolWaznosc;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button anulujBtn;
    }
}
