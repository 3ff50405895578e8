using GalleMex.Controls;

namespace GalleMex.Forms
{
    partial class frmManageAccounts
    {
        private System.ComponentModel.IContainer components = null;
        private HyperList hyperList1;
        private System.Windows.Forms.Button btnAddAccount;
        private System.Windows.Forms.Button btnRemoveAccount;
        private System.Windows.Forms.Button btnOk;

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
            this.btnAddAccount = new System.Windows.Forms.Button();
            this.btnRemoveAccount = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.hyperList1 = new GalleMex.Controls.HyperList();
            this.SuspendLayout();
            // 
            // btnAddAccount
            // 
            this.btnAddAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddAccount.Location = new System.Drawing.Point(12, 227);
            this.btnAddAccount.Name = "btnAddAccount";
            this.btnAddAccount.Size = new System.Drawing.Size(95, 23);
            this.btnAddAccount.TabIndex = 1;
            this.btnAddAccount.Text = "Add Account";
            this.btnAddAccount.UseVisualStyleBackColor = true;
            this.btnAddAccount.Click += new System.EventHandler(this.btnAddAccount_Click);
            // 
            // btnRemoveAccount
            // 
            this.btnRemoveAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRemoveAccount.Location = new System.Drawing.Point(113, 227);
            this.btnRemoveAccount.Name = "btnRemoveAccount";
            this.btnRemoveAccount.Size = new System.Drawing.Size(101, 23);
            this.btnRemoveAccount.TabIndex = 2;
            this.btnRemoveAccount.Text = "Remove Account";
            this.btnRemoveAccount.UseVisualStyleBackColor = true;
            this.btnRemoveAccount.Click += new System.EventHandler(this.btnRemoveAccount_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(397, 226);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // hyperList1
            // 
            this.hyperList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hyperList1.BackColor = System.Drawing.SystemColors.Control;
            this.hyperList1.ItemHeight = 200;
            this.hyperList1.Location = new System.Drawing.Point(12, 12);
            this.hyperList1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.hyperList1.Name = "hyperList1";
            this.hyperList1.RowColor = System.Drawing.SystemColors.Control;
            this.hyperList1.RowColorAlt = System.Drawing.SystemColors.Control;
            this.hyperList1.Size = new System.Drawing.Size(461, 186);
            this.hyperList1.TabIndex = 0;
            // 
            // frmManageAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(485, 262);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnRemoveAccount);
            this.Controls.Add(this.btnAddAccount);
            this.Controls.Add(this.hyperList1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmManageAccounts";
            this.Text = "Manage Accounts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManageAccounts_FormClosing);
            this.Load += new System.EventHandler(this.frmManageAccounts_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
