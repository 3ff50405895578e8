namespace GalleMex.Forms
{
    partial class frmSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkAEC;
        private System.Windows.Forms.CheckBox chkVAD;
        private System.Windows.Forms.CheckBox chkCNG;
        private System.Windows.Forms.CheckBox chkAGC;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox ddRecordingDevice;
        private System.Windows.Forms.ComboBox ddPlaybackDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar tbRingerVolume;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TrackBar tbMicVolume;
        private System.Windows.Forms.TrackBar tbSpeakerVolume;
        private System.Windows.Forms.CheckBox chkOnTop;
        private System.Windows.Forms.CheckBox chkKeyTones;
        private System.Windows.Forms.Button btnCodecs;
        private System.Windows.Forms.CheckBox chkSTUN;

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
            this.chkAEC = new System.Windows.Forms.CheckBox();
            this.chkVAD = new System.Windows.Forms.CheckBox();
            this.chkCNG = new System.Windows.Forms.CheckBox();
            this.chkAGC = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.ddRecordingDevice = new System.Windows.Forms.ComboBox();
            this.ddPlaybackDevice = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbRingerVolume = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbMicVolume = new System.Windows.Forms.TrackBar();
            this.tbSpeakerVolume = new System.Windows.Forms.TrackBar();
            this.chkOnTop = new System.Windows.Forms.CheckBox();
            this.chkKeyTones = new System.Windows.Forms.CheckBox();
            this.btnCodecs = new System.Windows.Forms.Button();
            this.chkSTUN = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbRingerVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMicVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeakerVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAEC
            // 
            this.chkAEC.AutoSize = true;
            this.chkAEC.Location = new System.Drawing.Point(16, 199);
            this.chkAEC.Name = "chkAEC";
            this.chkAEC.Size = new System.Drawing.Size(156, 17);
            this.chkAEC.TabIndex = 0;
            this.chkAEC.Text = "Acoustic Echo Cancellation";
            this.chkAEC.UseVisualStyleBackColor = true;
            // 
            // chkVAD
            // 
            this.chkVAD.AutoSize = true;
            this.chkVAD.Location = new System.Drawing.Point(16, 176);
            this.chkVAD.Name = "chkVAD";
            this.chkVAD.Size = new System.Drawing.Size(139, 17);
            this.chkVAD.TabIndex = 1;
            this.chkVAD.Text = "Voice Activity Detection";
            this.chkVAD.UseVisualStyleBackColor = true;
            // 
            // chkCNG
            // 
            this.chkCNG.AutoSize = true;
            this.chkCNG.Location = new System.Drawing.Point(205, 199);
            this.chkCNG.Name = "chkCNG";
            this.chkCNG.Size = new System.Drawing.Size(142, 17);
            this.chkCNG.TabIndex = 2;
            this.chkCNG.Text = "Comfort Noise Generator";
            this.chkCNG.UseVisualStyleBackColor = true;
            // 
            // chkAGC
            // 
            this.chkAGC.AutoSize = true;
            this.chkAGC.Location = new System.Drawing.Point(16, 153);
            this.chkAGC.Name = "chkAGC";
            this.chkAGC.Size = new System.Drawing.Size(134, 17);
            this.chkAGC.TabIndex = 3;
            this.chkAGC.Text = "Automatic Gain Control";
            this.chkAGC.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(267, 248);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ddRecordingDevice
            // 
            this.ddRecordingDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddRecordingDevice.FormattingEnabled = true;
            this.ddRecordingDevice.Location = new System.Drawing.Point(115, 11);
            this.ddRecordingDevice.Name = "ddRecordingDevice";
            this.ddRecordingDevice.Size = new System.Drawing.Size(227, 21);
            this.ddRecordingDevice.TabIndex = 5;
            // 
            // ddPlaybackDevice
            // 
            this.ddPlaybackDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddPlaybackDevice.FormattingEnabled = true;
            this.ddPlaybackDevice.Location = new System.Drawing.Point(115, 38);
            this.ddPlaybackDevice.Name = "ddPlaybackDevice";
            this.ddPlaybackDevice.Size = new System.Drawing.Size(227, 21);
            this.ddPlaybackDevice.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Recording Device:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Playback Device:";
            // 
            // tbRingerVolume
            // 
            this.tbRingerVolume.Location = new System.Drawing.Point(115, 65);
            this.tbRingerVolume.Name = "tbRingerVolume";
            this.tbRingerVolume.Size = new System.Drawing.Size(227, 45);
            this.tbRingerVolume.TabIndex = 10;
            this.tbRingerVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Ringer Volume:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Microphone Volume:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Speaker Volume:";
            // 
            // tbMicVolume
            // 
            this.tbMicVolume.Location = new System.Drawing.Point(115, 90);
            this.tbMicVolume.Maximum = 255;
            this.tbMicVolume.Name = "tbMicVolume";
            this.tbMicVolume.Size = new System.Drawing.Size(227, 45);
            this.tbMicVolume.TabIndex = 14;
            this.tbMicVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // tbSpeakerVolume
            // 
            this.tbSpeakerVolume.Location = new System.Drawing.Point(115, 116);
            this.tbSpeakerVolume.Maximum = 255;
            this.tbSpeakerVolume.Name = "tbSpeakerVolume";
            this.tbSpeakerVolume.Size = new System.Drawing.Size(227, 45);
            this.tbSpeakerVolume.TabIndex = 15;
            this.tbSpeakerVolume.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // chkOnTop
            // 
            this.chkOnTop.AutoSize = true;
            this.chkOnTop.Location = new System.Drawing.Point(205, 153);
            this.chkOnTop.Name = "chkOnTop";
            this.chkOnTop.Size = new System.Drawing.Size(98, 17);
            this.chkOnTop.TabIndex = 16;
            this.chkOnTop.Text = "Always On Top";
            this.chkOnTop.UseVisualStyleBackColor = true;
            // 
            // chkKeyTones
            // 
            this.chkKeyTones.AutoSize = true;
            this.chkKeyTones.Location = new System.Drawing.Point(205, 176);
            this.chkKeyTones.Name = "chkKeyTones";
            this.chkKeyTones.Size = new System.Drawing.Size(118, 17);
            this.chkKeyTones.TabIndex = 17;
            this.chkKeyTones.Text = "Play Keypad Tones";
            this.chkKeyTones.UseVisualStyleBackColor = true;
            // 
            // btnCodecs
            // 
            this.btnCodecs.Location = new System.Drawing.Point(15, 248);
            this.btnCodecs.Name = "btnCodecs";
            this.btnCodecs.Size = new System.Drawing.Size(135, 23);
            this.btnCodecs.TabIndex = 18;
            this.btnCodecs.Text = "Configure Codecs";
            this.btnCodecs.UseVisualStyleBackColor = true;
            this.btnCodecs.Click += new System.EventHandler(this.btnCodecs_Click);
            // 
            // chkSTUN
            // 
            this.chkSTUN.AutoSize = true;
            this.chkSTUN.Location = new System.Drawing.Point(16, 223);
            this.chkSTUN.Name = "chkSTUN";
            this.chkSTUN.Size = new System.Drawing.Size(143, 17);
            this.chkSTUN.TabIndex = 19;
            this.chkSTUN.Text = "Connect to STUN server";
            this.chkSTUN.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(357, 281);
            this.Controls.Add(this.chkSTUN);
            this.Controls.Add(this.btnCodecs);
            this.Controls.Add(this.chkKeyTones);
            this.Controls.Add(this.chkOnTop);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ddPlaybackDevice);
            this.Controls.Add(this.ddRecordingDevice);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkAGC);
            this.Controls.Add(this.chkCNG);
            this.Controls.Add(this.chkVAD);
            this.Controls.Add(this.chkAEC);
            this.Controls.Add(this.tbSpeakerVolume);
            this.Controls.Add(this.tbMicVolume);
            this.Controls.Add(this.tbRingerVolume);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSettings";
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSettings_FormClosing);
            this.Load += new System.EventHandler(this.frmSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbRingerVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMicVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSpeakerVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
