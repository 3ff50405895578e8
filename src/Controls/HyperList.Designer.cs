namespace GalleMex.Controls
{
	partial class HyperList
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
			this.pnlItems = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// pnlItems
			// 
			this.pnlItems.AutoScroll = true;
			this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItems.Location = new System.Drawing.Point(0, 0);
			this.pnlItems.Name = "pnlItems";
			this.pnlItems.Size = new System.Drawing.Size(261, 234);
			this.pnlItems.TabIndex = 0;
			// 
			// HyperList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.pnlItems);
			this.Name = "HyperList";
			this.Size = new System.Drawing.Size(261, 234);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlItems;
	}
}
