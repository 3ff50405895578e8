namespace GalleMex.Controls
{
	partial class ctrlContactsItem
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
			this.lblName = new System.Windows.Forms.Label();
			this.lblPhoneNumber = new System.Windows.Forms.Label();
			this.btnCall = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblName.AutoEllipsis = true;
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblName.Location = new System.Drawing.Point(6, 4);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(182, 15);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name";
			// 
			// lblPhoneNumber
			// 
			this.lblPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPhoneNumber.AutoEllipsis = true;
			this.lblPhoneNumber.Location = new System.Drawing.Point(6, 22);
			this.lblPhoneNumber.Name = "lblPhoneNumber";
			this.lblPhoneNumber.Size = new System.Drawing.Size(182, 15);
			this.lblPhoneNumber.TabIndex = 1;
			this.lblPhoneNumber.Text = "Phone Number";
			// 
			// btnCall
			// 
			this.btnCall.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCall.Location = new System.Drawing.Point(194, 10);
			this.btnCall.Name = "btnCall";
			this.btnCall.Size = new System.Drawing.Size(50, 23);
			this.btnCall.TabIndex = 2;
			this.btnCall.Text = "Call";
			this.btnCall.UseVisualStyleBackColor = true;
			this.btnCall.Click += new System.EventHandler(this.btnCall_Click);
			// 
			// ctrlContactsItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnCall);
			this.Controls.Add(this.lblPhoneNumber);
			this.Controls.Add(this.lblName);
			this.Name = "ctrlContactsItem";
			this.Size = new System.Drawing.Size(250, 43);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblPhoneNumber;
		private System.Windows.Forms.Button btnCall;
	}
}
