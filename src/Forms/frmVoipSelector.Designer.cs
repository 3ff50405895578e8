namespace GalleMex.Forms
{
    partial class frmVoipSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblCallTo;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblLines;
        private System.Windows.Forms.ListBox lstLines;
        private System.Windows.Forms.Button btnCall;
        private System.Windows.Forms.Button btnCancel;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCallTo = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblLines = new System.Windows.Forms.Label();
            this.lstLines = new System.Windows.Forms.ListBox();
            this.btnCall = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCallTo
            // 
            this.lblCallTo.AutoSize = true;
            this.lblCallTo.Location = new System.Drawing.Point(12, 12);
            this.lblCallTo.Name = "lblCallTo";
            this.lblCallTo.Size = new System.Drawing.Size(43, 13);
            this.lblCallTo.TabIndex = 0;
            this.lblCallTo.Text = "Call to:";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumber.Location = new System.Drawing.Point(61, 12);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(191, 13);
            this.lblNumber.TabIndex = 1;
            // 
            // lblLines
            // 
            this.lblLines.AutoSize = true;
            this.lblLines.Location = new System.Drawing.Point(12, 36);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(71, 13);
            this.lblLines.TabIndex = 2;
            this.lblLines.Text = "Call from line:";
            // 
            // lstLines
            // 
            this.lstLines.FormattingEnabled = true;
            this.lstLines.Location = new System.Drawing.Point(12, 52);
            this.lstLines.Name = "lstLines";
            this.lstLines.Size = new System.Drawing.Size(240, 82);
            this.lstLines.TabIndex = 3;
            // 
            // btnCall
            // 
            this.btnCall.Location = new System.Drawing.Point(96, 144);
            this.btnCall.Name = "btnCall";
            this.btnCall.Size = new System.Drawing.Size(75, 23);
            this.btnCall.TabIndex = 4;
            this.btnCall.Text = "Call";
            this.btnCall.UseVisualStyleBackColor = true;
            this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(177, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmVoipSelector
            // 
            this.AcceptButton = this.btnCall;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 179);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCall);
            this.Controls.Add(this.lstLines);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblCallTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmVoipSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Place Call";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
