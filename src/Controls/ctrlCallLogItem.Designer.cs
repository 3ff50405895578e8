namespace GalleMex.Controls
{
	partial class ctrlCallLogItem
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
			this.lblSubject = new System.Windows.Forms.Label();
			this.lblCallNumber = new System.Windows.Forms.Label();
			this.lblDateStart = new System.Windows.Forms.Label();
			this.btnEdit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSubject
			// 
			this.lblSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSubject.AutoEllipsis = true;
			this.lblSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSubject.Location = new System.Drawing.Point(6, 6);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(182, 15);
			this.lblSubject.TabIndex = 0;
			this.lblSubject.Text = "Subject";
			// 
			// lblCallNumber
			// 
			this.lblCallNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCallNumber.AutoEllipsis = true;
			this.lblCallNumber.Location = new System.Drawing.Point(6, 29);
			this.lblCallNumber.Name = "lblCallNumber";
			this.lblCallNumber.Size = new System.Drawing.Size(182, 15);
			this.lblCallNumber.TabIndex = 1;
			this.lblCallNumber.Text = "Number";
			// 
			// lblDateStart
			// 
			this.lblDateStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDateStart.AutoEllipsis = true;
			this.lblDateStart.Location = new System.Drawing.Point(6, 52);
			this.lblDateStart.Name = "lblDateStart";
			this.lblDateStart.Size = new System.Drawing.Size(182, 15);
			this.lblDateStart.TabIndex = 2;
			this.lblDateStart.Text = "Date";
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnEdit.Location = new System.Drawing.Point(194, 26);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(50, 23);
			this.btnEdit.TabIndex = 3;
			this.btnEdit.Text = "Edit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// ctrlCallLogItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.lblDateStart);
			this.Controls.Add(this.lblCallNumber);
			this.Controls.Add(this.lblSubject);
			this.Name = "ctrlCallLogItem";
			this.Size = new System.Drawing.Size(250, 75);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label lblCallNumber;
		private System.Windows.Forms.Label lblDateStart;
		private System.Windows.Forms.Button btnEdit;
	}
}
