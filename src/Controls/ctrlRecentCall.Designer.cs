namespace GalleMex.Controls
{
	partial class ctrlRecentCall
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.picType = new System.Windows.Forms.PictureBox();
			this.lblNumber = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblDuration = new System.Windows.Forms.Label();
			this.btnCall = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.picType)).BeginInit();
			this.SuspendLayout();
			// 
			// picType
			// 
			this.picType.Location = new System.Drawing.Point(4, 9);
			this.picType.Name = "picType";
			this.picType.Size = new System.Drawing.Size(24, 24);
			this.picType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picType.TabIndex = 0;
			this.picType.TabStop = false;
			// 
			// lblNumber
			// 
			this.lblNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblNumber.AutoEllipsis = true;
			this.lblNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNumber.Location = new System.Drawing.Point(34, 4);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(95, 15);
			this.lblNumber.TabIndex = 1;
			this.lblNumber.Text = "Number";
			// 
			// lblDate
			// 
			this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDate.AutoEllipsis = true;
			this.lblDate.Location = new System.Drawing.Point(34, 22);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(154, 15);
			this.lblDate.TabIndex = 2;
			this.lblDate.Text = "Date";
			// 
			// lblDuration
			// 
			this.lblDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDuration.Location = new System.Drawing.Point(131, 4);
			this.lblDuration.Name = "lblDuration";
			this.lblDuration.Size = new System.Drawing.Size(57, 15);
			this.lblDuration.TabIndex = 3;
			this.lblDuration.Text = "00:00";
			this.lblDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnCall
			// 
			this.btnCall.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCall.Location = new System.Drawing.Point(194, 10);
			this.btnCall.Name = "btnCall";
			this.btnCall.Size = new System.Drawing.Size(50, 23);
			this.btnCall.TabIndex = 4;
			this.btnCall.Text = "Call";
			this.btnCall.UseVisualStyleBackColor = true;
			this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
			// 
			// ctrlRecentCall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnCall);
			this.Controls.Add(this.lblDuration);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.lblNumber);
			this.Controls.Add(this.picType);
			this.Name = "ctrlRecentCall";
			this.Size = new System.Drawing.Size(250, 43);
			((System.ComponentModel.ISupportInitialize)(this.picType)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox picType;
		private System.Windows.Forms.Label lblNumber;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblDuration;
		private System.Windows.Forms.Button btnCall;
	}
}
