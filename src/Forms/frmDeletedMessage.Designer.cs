namespace GalleMex.Forms
{
    partial class frmDeletedMessage
    {
       
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDeleted = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDeleted
            // 
            this.lblDeleted.BackColor = System.Drawing.Color.Transparent;
            this.lblDeleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeleted.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(45)))), ((int)(((byte)(35)))));
            this.lblDeleted.Location = new System.Drawing.Point(0, 0);
            this.lblDeleted.Name = "lblDeleted";
            this.lblDeleted.Size = new System.Drawing.Size(929, 25);
            this.lblDeleted.TabIndex = 0;
            this.lblDeleted.Text = " This call log was automatically deleted because the call duration was less than " +
    "the minimum time specified in BridaNix\'s VOIP settings.";
            this.lblDeleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmDeletedMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(228)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(929, 25);
            this.Controls.Add(this.lblDeleted);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(0, 25);
            this.Name = "frmDeletedMessage";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }


        private System.Windows.Forms.Label lblDeleted;
    }
}
