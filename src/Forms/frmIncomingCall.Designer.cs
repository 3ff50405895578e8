namespace GalleMex.Forms
{
    partial class frmIncomingCall
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblBrand;
        private System.Windows.Forms.Label lblDisplayNumber;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Button btnAnswer;
        private System.Windows.Forms.Button btnPersonal;
        private System.Windows.Forms.Button btnReject;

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
            this.lblBrand = new System.Windows.Forms.Label();
            this.lblDisplayNumber = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnAnswer = new System.Windows.Forms.Button();
            this.btnPersonal = new System.Windows.Forms.Button();
            this.btnReject = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBrand
            // 
            this.lblBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrand.Location = new System.Drawing.Point(10, 8);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(250, 18);
            this.lblBrand.TabIndex = 0;
            // 
            // lblDisplayNumber
            // 
            this.lblDisplayNumber.Location = new System.Drawing.Point(10, 28);
            this.lblDisplayNumber.Name = "lblDisplayNumber";
            this.lblDisplayNumber.Size = new System.Drawing.Size(250, 16);
            this.lblDisplayNumber.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 48);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(250, 32);
            this.lblDescription.TabIndex = 2;
            // 
            // btnAnswer
            // 
            this.btnAnswer.Location = new System.Drawing.Point(10, 86);
            this.btnAnswer.Name = "btnAnswer";
            this.btnAnswer.Size = new System.Drawing.Size(80, 23);
            this.btnAnswer.TabIndex = 3;
            this.btnAnswer.Text = "Answer";
            this.btnAnswer.UseVisualStyleBackColor = true;
            this.btnAnswer.Click += new System.EventHandler(this.btnAnswer_Click);
            // 
            // btnPersonal
            // 
            this.btnPersonal.Location = new System.Drawing.Point(95, 86);
            this.btnPersonal.Name = "btnPersonal";
            this.btnPersonal.Size = new System.Drawing.Size(80, 23);
            this.btnPersonal.TabIndex = 4;
            this.btnPersonal.Text = "Personal";
            this.btnPersonal.UseVisualStyleBackColor = true;
            this.btnPersonal.Click += new System.EventHandler(this.btnPersonal_Click);
            // 
            // btnReject
            // 
            this.btnReject.Location = new System.Drawing.Point(180, 86);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new System.Drawing.Size(80, 23);
            this.btnReject.TabIndex = 5;
            this.btnReject.Text = "Reject";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Click += new System.EventHandler(this.btnReject_Click);
            // 
            // frmIncomingCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ControlBox = false;
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnPersonal);
            this.Controls.Add(this.btnAnswer);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblDisplayNumber);
            this.Controls.Add(this.lblBrand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmIncomingCall";
            this.ShowInTaskbar = false;
            this.Text = "Incoming Call";
            // Set after Text: without a control box, Mono counts the caption in the window's size only
            // when the form has a text at that moment.
            this.ClientSize = new System.Drawing.Size(270, 118);
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIncomingCall_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
