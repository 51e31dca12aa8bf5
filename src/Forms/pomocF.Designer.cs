namespace istat
{
    partial class pomocF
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
            this.tekstPomocy = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // tekstPomocy
            // 
            this.tekstPomocy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tekstPomocy.Location = new System.Drawing.Point(0, 0);
            this.tekstPomocy.Name = "tekstPomocy";
            this.tekstPomocy.ReadOnly = true;
            this.tekstPomocy.Size = new System.Drawing.Size(600, 450);
            this.tekstPomocy.TabIndex = 0;
            this.tekstPomocy.Text = "";
            // 
            // pomocF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.tekstPomocy);
            this.Name = "pomocF";
            this.Text = "ist@t 2 - Pomoc";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox tekstPomocy;
    }
}
