namespace istat
{
    partial class BledyF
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
            this.listaBledow = new System.Windows.Forms.ListView();
            this.kolPozycja = new System.Windows.Forms.ColumnHeader();
            this.kolPole = new System.Windows.Forms.ColumnHeader();
            this.kolOpis = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listaBledow
            // 
            this.listaBledow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.kolPozycja,
            this.kolPole,
            this.kolOpis});
            this.listaBledow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listaBledow.FullRowSelect = true;
            this.listaBledow.Location = new System.Drawing.Point(0, 0);
            this.listaBledow.Name = "listaBledow";
            this.listaBledow.Size = new System.Drawing.Size(640, 300);
            this.listaBledow.TabIndex = 0;
            this.listaBledow.UseCompatibleStateImageBehavior = false;
            this.listaBledow.View = System.Windows.Forms.View.Details;
            // 
            // kolPozycja
            // 
            this.kolPozycja.Text = "Pozycja";
            this.kolPozycja.Width = 60;
            // 
            // kolPole
            // 
            this.kolPole.Text = "Pole";
            this.kolPole.Width = 50;
            // 
            // kolOpis
            // 
            this.kolOpis.Text = "Opis błędu";
            this.kolOpis.Width = 510;
            // 
            // BledyF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 300);
            this.Controls.Add(this.listaBledow);
            this.Name = "BledyF";
            this.Text = "ist@t 2 - Błędy";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listaBledow;
        private System.Windows.Forms.ColumnHeader kolPozycja;
        private System.Windows.Forms.ColumnHeader kolPole;
        private System.Windows.Forms.ColumnHeader kolOpis;
    }
}
