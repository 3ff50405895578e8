namespace GalleMex.Controls
{
	partial class TrackAccountListItem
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
			this.label1 = new System.Windows.Forms.Label();
			this.gridVoipAccounts = new System.Windows.Forms.DataGridView();
			this.Enabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PhoneNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chkSelected = new System.Windows.Forms.CheckBox();
			this.chkRememberMe = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.gridVoipAccounts)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(22, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(172, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "BridaNix Account Information";
			// 
			// gridVoipAccounts
			// 
			this.gridVoipAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridVoipAccounts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gridVoipAccounts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridVoipAccounts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Enabled,
            this.Description,
            this.PhoneNumber});
			this.gridVoipAccounts.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.gridVoipAccounts.Location = new System.Drawing.Point(3, 30);
			this.gridVoipAccounts.Name = "gridVoipAccounts";
			this.gridVoipAccounts.RowHeadersVisible = false;
			this.gridVoipAccounts.RowTemplate.Height = 24;
			this.gridVoipAccounts.Size = new System.Drawing.Size(469, 87);
			this.gridVoipAccounts.TabIndex = 1;
			// 
			// Enabled
			// 
			this.Enabled.FillWeight = 25F;
			this.Enabled.HeaderText = "";
			this.Enabled.Name = "Enabled";
			this.Enabled.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Description
			// 
			this.Description.HeaderText = "Description";
			this.Description.Name = "Description";
			// 
			// PhoneNumber
			// 
			this.PhoneNumber.HeaderText = "Phone Number";
			this.PhoneNumber.Name = "PhoneNumber";
			// 
			// chkSelected
			// 
			this.chkSelected.AutoSize = true;
			this.chkSelected.Location = new System.Drawing.Point(3, 9);
			this.chkSelected.Name = "chkSelected";
			this.chkSelected.Size = new System.Drawing.Size(15, 14);
			this.chkSelected.TabIndex = 2;
			this.chkSelected.UseVisualStyleBackColor = true;
			// 
			// chkRememberMe
			// 
			this.chkRememberMe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkRememberMe.AutoSize = true;
			this.chkRememberMe.Location = new System.Drawing.Point(297, 8);
			this.chkRememberMe.Name = "chkRememberMe";
			this.chkRememberMe.Size = new System.Drawing.Size(95, 17);
			this.chkRememberMe.TabIndex = 3;
			this.chkRememberMe.Text = "Remember Me";
			this.chkRememberMe.UseVisualStyleBackColor = true;
			// 
			// TrackAccountListItem
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.chkRememberMe);
			this.Controls.Add(this.chkSelected);
			this.Controls.Add(this.gridVoipAccounts);
			this.Controls.Add(this.label1);
			this.Name = "TrackAccountListItem";
			this.Size = new System.Drawing.Size(475, 122);
			this.Enter += new System.EventHandler(this.TrackAccountListItem_Enter);
			((System.ComponentModel.ISupportInitialize)(this.gridVoipAccounts)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView gridVoipAccounts;
		private System.Windows.Forms.CheckBox chkSelected;
		private System.Windows.Forms.CheckBox chkRememberMe;
		private System.Windows.Forms.DataGridViewCheckBoxColumn enabled;
		private System.Windows.Forms.DataGridViewTextBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn PhoneNumber;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Enabled;
	}
}
