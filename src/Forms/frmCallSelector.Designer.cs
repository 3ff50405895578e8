namespace GalleMex.Forms
{
    partial class frmCallSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnPersonalCall;
		private System.Windows.Forms.Button btnSTCall;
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
			this.btnPersonalCall = new System.Windows.Forms.Button();
			this.btnSTCall = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnPersonalCall
			// 
			this.btnPersonalCall.Location = new System.Drawing.Point(10, 40);
			this.btnPersonalCall.Name = "btnPersonalCall";
			this.btnPersonalCall.Size = new System.Drawing.Size(150, 22);
			this.btnPersonalCall.TabIndex = 1;
			this.btnPersonalCall.Text = "Personal Call";
			this.btnPersonalCall.UseVisualStyleBackColor = true;
			this.btnPersonalCall.Click += new System.EventHandler(this.btnPersonalCall_Click);
			// 
			// btnSTCall
			// 
			this.btnSTCall.Location = new System.Drawing.Point(10, 12);
			this.btnSTCall.Name = "btnSTCall";
			this.btnSTCall.Size = new System.Drawing.Size(148, 22);
			this.btnSTCall.TabIndex = 0;
			this.btnSTCall.Text = "BridaNix Call";
			this.btnSTCall.UseVisualStyleBackColor = true;
			this.btnSTCall.Click += new System.EventHandler(this.btnSTCall_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(80, 71);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 22);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmCallSelector
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(173, 106);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSTCall);
			this.Controls.Add(this.btnPersonalCall);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmCallSelector";
			this.TopMost = true;
			this.ResumeLayout(false);
        }

        #endregion
    }
}
