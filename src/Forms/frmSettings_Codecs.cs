/*
 * Codec settings dialog that lets the user choose which audio codecs are enabled and in what order
 * they are preferred. On open it copies the saved available and enabled codec lists into two
 * static working lists and binds one ListBox to each. The arrow buttons move the selected codec
 * between the lists, and Raise and Lower reorder the enabled list, whose order is the priority.
 * Each change rebinds the affected ListBox so it shows the edited list. The working lists are
 * handed back to the codec settings and saved only when OK is clicked; closing the form any other
 * way leaves the saved lists as they were.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using PortSIP;

namespace GalleMex.Forms
{
    public class frmSettings_Codecs : Form
    {
        /// <summary>
        /// Working copies shared by every instance of the form, since they are static. Each new
        /// form replaces them in LoadLists. They are bound directly as ListBox data sources, so any
        /// change to their contents is shown only after a rebind.
        /// </summary>
        public static List<CodecInfo> availableCodecs;
        public static List<CodecInfo> enabledCodecs;

        private IContainer components;
        private ListBox lstCodecsAvailable;
        private ListBox lstCodecsEnabled;
        private Label lblCodecsAvailable;
        private Label lblCodecsEnabled;
        private GroupBox grpBoxCodecInfo;
        private Label lblDescription;
        private Label lblBitrate;
        private Label lblName;
        private Button btnOK;
        private Button btnLeft;
        private Button btnRight;
        private Button btnDefault;
        private Label lblDescriptionInfo;
        private Label lblBitrateInfo;
        private Label lblNameInfo;
        private Button btnLower;
        private Button btnRaise;
        private Label lblPriorityInfo;
        private Label label1;
        private Label lblPriority;

        public frmSettings_Codecs()
        {
            InitializeComponent();
            LoadLists();
            
            // Binding a data source selects its first item. Clearing the enabled list's selection
            // keeps the two lists from both showing a selected codec when the form opens.
            lstCodecsEnabled.ClearSelected();


        }

        private void LoadLists()
        {
            // New lists are built so that adding, removing and reordering here does not reach
            // CodecSettings until OK. The CodecInfo items themselves are the same objects.
            availableCodecs = new List<CodecInfo>(CodecSettings.Get().availableCodecs);
            enabledCodecs = new List<CodecInfo>(CodecSettings.Get().enabledCodecs);

            lstCodecsAvailable.DataSource = availableCodecs;
            lstCodecsEnabled.DataSource = enabledCodecs;

            // These member names must match members of CodecInfo: "name" is the displayed text.
            lstCodecsEnabled.DisplayMember = "name";
            lstCodecsEnabled.ValueMember = "enumValue";

            lstCodecsAvailable.DisplayMember = "name";
            lstCodecsAvailable.ValueMember = "enumValue";
            
        }

        private void lstCodecsAvailable_MouseDown(object sender, MouseEventArgs e)
        {
            //This keeps the user from being able to select two items at a time between the two boxes
            lstCodecsEnabled.ClearSelected();   
        }

        private void lstCodecsEnabled_MouseDown(object sender, MouseEventArgs e)
        {
            //This keeps the user from being able to select two items at a time between the two boxes
            lstCodecsAvailable.ClearSelected();
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            if(lstCodecsEnabled.SelectedItem != null)
            {
                if(EnableOrDisableCodec((CodecInfo)lstCodecsEnabled.SelectedItem, false))
                {
                    // A rebind selects the list's first item. The list rebuilt first therefore has
                    // its selection cleared, and only the one rebound last keeps a selection that
                    // drives the info panel.
                    UpdateAvailableList();
                    lstCodecsAvailable.ClearSelected();
                    UpdateEnabledList();
                }
            }
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if(lstCodecsAvailable.SelectedItem != null)
            {
                // Nothing is rebound when the codec is not found in the available list and the
                // helper returns false.
                if(EnableOrDisableCodec((CodecInfo)lstCodecsAvailable.SelectedItem, true))
                {
                    UpdateEnabledList();
                    lstCodecsEnabled.ClearSelected();
                    UpdateAvailableList();
                }
            }
        }

        private void lstCodecsAvailable_SelectedValueChanged(object sender, EventArgs e)
        {
            if(lstCodecsAvailable.SelectedItem != null)
            {
                CodecInfo codec = (CodecInfo)lstCodecsAvailable.SelectedItem;

                // Only the order of enabled codecs is a priority, so a codec in the available list
                // has none to show.
                lblPriorityInfo.Text = "N/A";
                lblNameInfo.Text = codec.name;
                lblBitrateInfo.Text = codec.bitrate;
                lblDescriptionInfo.Text = codec.description;

                //Can't manipulate priority of disabled codecs
                btnLower.Enabled = false;
                btnRaise.Enabled = false;
            }
        }

        private void lstCodecsEnabled_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(lstCodecsEnabled.SelectedItem != null)
            {
                CodecInfo codec = (CodecInfo)lstCodecsEnabled.SelectedItem;

                // Priority is the 1-based position in the enabled list: the codec at index 0 shows
                // as priority 1.
                lblPriorityInfo.Text = (lstCodecsEnabled.SelectedIndex + 1).ToString();
                lblNameInfo.Text = codec.name;
                lblBitrateInfo.Text = codec.bitrate;
                lblDescriptionInfo.Text = codec.description;

                // With five enabled codecs, index 0 disables Raise. Index 4 disables Lower,
                // because 4 < 4 is false.
                btnRaise.Enabled = (lstCodecsEnabled.SelectedIndex > 0) ? true : false;
                btnLower.Enabled = (lstCodecsEnabled.SelectedIndex < lstCodecsEnabled.Items.Count - 1) ? true : false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The working lists themselves are stored, not copies. From here on CodecSettings and
            // the static fields refer to the same list objects until another form instance reloads
            // them.
            CodecSettings.Get().availableCodecs = availableCodecs;
            CodecSettings.Get().enabledCodecs = enabledCodecs;

            CodecSettings.SaveSettings();

            Close();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Load default codecs
            LoadDefaultCodecs();
            UpdateEnabledList();
            lstCodecsEnabled.ClearSelected();
            UpdateAvailableList();
        }

        //Necessary pieces to get the ListBox to update
        private void UpdateEnabledList()
        {
            // List<T> sends no change notices, and assigning the same list again would not refresh
            // the box. The DataSource is first set to null, and Items can only be cleared once no
            // data source is set.
            lstCodecsEnabled.DataSource = null;
            lstCodecsEnabled.Items.Clear();

            lstCodecsEnabled.DataSource = enabledCodecs;
            lstCodecsEnabled.DisplayMember = "name";
            lstCodecsEnabled.ValueMember = "enumValue";
        }

        private void UpdateAvailableList()
        {
            lstCodecsAvailable.DataSource = null;
            lstCodecsAvailable.Items.Clear();

            lstCodecsAvailable.DataSource = availableCodecs;
            lstCodecsAvailable.DisplayMember = "name";
            lstCodecsAvailable.ValueMember = "enumValue";
        }

        private void btnRaise_Click(object sender, EventArgs e)
        {
            int index = lstCodecsEnabled.SelectedIndex;

            // Returns for no selection (-1), for the top item (0), or for an index beyond the
            // list. For example, index 2 is removed and reinserted at 1, which swaps it with the
            // codec above it.
            if (index < 1 || index >= enabledCodecs.Count) return;

            CodecInfo codec = enabledCodecs.ElementAt(index);

            enabledCodecs.RemoveAt(index);
            enabledCodecs.Insert(index - 1, codec);

            UpdateEnabledList();

            // The selection follows the moved codec so the priority shown matches its new place.
            // It is set after the rebind, which selects the first item.
            lstCodecsEnabled.SelectedIndex = index - 1;
        }

        private void btnLower_Click(object sender, EventArgs e)
        {
            int index = lstCodecsEnabled.SelectedIndex;

            // Returns for no selection or for the last item. With five codecs, index 4 returns,
            // and index 1 moves to 2.
            if (index < 0 || index >= enabledCodecs.Count - 1) return;

            CodecInfo codec = enabledCodecs.ElementAt(index);

            enabledCodecs.RemoveAt(index);
            enabledCodecs.Insert(index + 1, codec);

            UpdateEnabledList();

            // Set after the rebind, which selects the first item, so the moved codec stays
            // selected and its priority label is updated.
            lstCodecsEnabled.SelectedIndex = index + 1;
        }

        //Helper method for Enable/Disable buttons. Returns true if successful and false otherwise.
        private bool EnableOrDisableCodec(CodecInfo codec, bool enabled)
        {
            // Contains and Remove rely on CodecInfo equality. The codec is appended to the end of
            // the target list, so a newly enabled codec gets the lowest priority.
            if(enabled)
            {
                if(availableCodecs.Contains(codec))
                {
                    availableCodecs.Remove(codec);
                    enabledCodecs.Add(codec);
                    return true;
                }
            }
            else
            {
                if(enabledCodecs.Contains(codec))
                {
                    enabledCodecs.Remove(codec);
                    availableCodecs.Add(codec);
                    return true;

                }
            }

            return false;
        }

        /// <summary>
        /// Clears and refills both lists in place, so the ListBoxes bound to them need rebinding
        /// afterwards, as btnDefault_Click does. The order of the Add calls below sets the
        /// priority, with PCMU first. Codecs not named here end up in neither list after a reset.
        /// </summary>
        public void LoadDefaultCodecs()
        {
            enabledCodecs.Clear();
            availableCodecs.Clear();

            // Add enabled codecs in order of priority
            enabledCodecs.Add(CodecSettings.GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMU));
            enabledCodecs.Add(CodecSettings.GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMA));
            enabledCodecs.Add(CodecSettings.GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G722));
            enabledCodecs.Add(CodecSettings.GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G729));
            enabledCodecs.Add(CodecSettings.GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G723));

            // Add in disabled codecs
            availableCodecs.Add(CodecSettings.GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_GSM));
            availableCodecs.Add(CodecSettings.GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_OPUS));
        }

        private void frmSettings_Codecs_Load(object sender, EventArgs e)
        {
            // The dialog is placed 50 pixels right of and 80 pixels below the main form's top-left
            // corner. Without a main form, the default location is kept.
            var main = Communicator.Get().MainForm;

            if (main == null) return;

            Point tmp = main.Location;
            tmp.X += 50;
            tmp.Y += 80;
            Location = tmp;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when one exists and only on an explicit
            // dispose. The base form then disposes its controls.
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
            this.lstCodecsAvailable = new System.Windows.Forms.ListBox();
            this.lstCodecsEnabled = new System.Windows.Forms.ListBox();
            this.lblCodecsAvailable = new System.Windows.Forms.Label();
            this.lblCodecsEnabled = new System.Windows.Forms.Label();
            this.grpBoxCodecInfo = new System.Windows.Forms.GroupBox();
            this.btnLower = new System.Windows.Forms.Button();
            this.btnRaise = new System.Windows.Forms.Button();
            this.lblPriorityInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblDescriptionInfo = new System.Windows.Forms.Label();
            this.lblBitrateInfo = new System.Windows.Forms.Label();
            this.lblNameInfo = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblBitrate = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.grpBoxCodecInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstCodecsAvailable
            // 
            this.lstCodecsAvailable.BackColor = System.Drawing.Color.MintCream;
            this.lstCodecsAvailable.FormattingEnabled = true;
            this.lstCodecsAvailable.Location = new System.Drawing.Point(15, 25);
            this.lstCodecsAvailable.Name = "lstCodecsAvailable";
            this.lstCodecsAvailable.Size = new System.Drawing.Size(181, 108);
            this.lstCodecsAvailable.Sorted = true;
            this.lstCodecsAvailable.TabIndex = 0;
            this.lstCodecsAvailable.SelectedValueChanged += new System.EventHandler(this.lstCodecsAvailable_SelectedValueChanged);
            this.lstCodecsAvailable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstCodecsAvailable_MouseDown);
            // 
            // lstCodecsEnabled
            // 
            this.lstCodecsEnabled.BackColor = System.Drawing.Color.MintCream;
            this.lstCodecsEnabled.FormattingEnabled = true;
            this.lstCodecsEnabled.Location = new System.Drawing.Point(273, 25);
            this.lstCodecsEnabled.Name = "lstCodecsEnabled";
            this.lstCodecsEnabled.Size = new System.Drawing.Size(181, 108);
            this.lstCodecsEnabled.TabIndex = 1;
            this.lstCodecsEnabled.SelectedIndexChanged += new System.EventHandler(this.lstCodecsEnabled_SelectedIndexChanged);
            this.lstCodecsEnabled.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstCodecsEnabled_MouseDown);
            // 
            // lblCodecsAvailable
            // 
            this.lblCodecsAvailable.AutoSize = true;
            this.lblCodecsAvailable.Location = new System.Drawing.Point(12, 9);
            this.lblCodecsAvailable.Name = "lblCodecsAvailable";
            this.lblCodecsAvailable.Size = new System.Drawing.Size(89, 13);
            this.lblCodecsAvailable.TabIndex = 2;
            this.lblCodecsAvailable.Text = "Available Codecs";
            // 
            // lblCodecsEnabled
            // 
            this.lblCodecsEnabled.AutoSize = true;
            this.lblCodecsEnabled.Location = new System.Drawing.Point(270, 9);
            this.lblCodecsEnabled.Name = "lblCodecsEnabled";
            this.lblCodecsEnabled.Size = new System.Drawing.Size(85, 13);
            this.lblCodecsEnabled.TabIndex = 3;
            this.lblCodecsEnabled.Text = "Enabled Codecs";
            // 
            // grpBoxCodecInfo
            // 
            this.grpBoxCodecInfo.Controls.Add(this.btnLower);
            this.grpBoxCodecInfo.Controls.Add(this.btnRaise);
            this.grpBoxCodecInfo.Controls.Add(this.lblPriorityInfo);
            this.grpBoxCodecInfo.Controls.Add(this.label1);
            this.grpBoxCodecInfo.Controls.Add(this.lblPriority);
            this.grpBoxCodecInfo.Controls.Add(this.lblDescriptionInfo);
            this.grpBoxCodecInfo.Controls.Add(this.lblBitrateInfo);
            this.grpBoxCodecInfo.Controls.Add(this.lblNameInfo);
            this.grpBoxCodecInfo.Controls.Add(this.lblDescription);
            this.grpBoxCodecInfo.Controls.Add(this.lblBitrate);
            this.grpBoxCodecInfo.Controls.Add(this.lblName);
            this.grpBoxCodecInfo.Location = new System.Drawing.Point(15, 139);
            this.grpBoxCodecInfo.Name = "grpBoxCodecInfo";
            this.grpBoxCodecInfo.Size = new System.Drawing.Size(439, 133);
            this.grpBoxCodecInfo.TabIndex = 4;
            this.grpBoxCodecInfo.TabStop = false;
            this.grpBoxCodecInfo.Text = "Selected Codec Properties";
            // 
            // btnLower
            // 
            this.btnLower.Location = new System.Drawing.Point(349, 40);
            this.btnLower.Name = "btnLower";
            this.btnLower.Size = new System.Drawing.Size(80, 20);
            this.btnLower.TabIndex = 9;
            this.btnLower.Text = "Lower";
            this.btnLower.UseVisualStyleBackColor = true;
            this.btnLower.Click += new System.EventHandler(this.btnLower_Click);
            // 
            // btnRaise
            // 
            this.btnRaise.Location = new System.Drawing.Point(349, 18);
            this.btnRaise.Name = "btnRaise";
            this.btnRaise.Size = new System.Drawing.Size(80, 20);
            this.btnRaise.TabIndex = 8;
            this.btnRaise.Text = "Raise";
            this.btnRaise.UseVisualStyleBackColor = true;
            this.btnRaise.Click += new System.EventHandler(this.btnRaise_Click);
            // 
            // lblPriorityInfo
            // 
            this.lblPriorityInfo.AutoSize = true;
            this.lblPriorityInfo.Location = new System.Drawing.Point(312, 22);
            this.lblPriorityInfo.Name = "lblPriorityInfo";
            this.lblPriorityInfo.Size = new System.Drawing.Size(56, 13);
            this.lblPriorityInfo.TabIndex = 7;
            this.lblPriorityInfo.Text = "PriorityInfo";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(264, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Priority:";
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(264, 22);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(41, 13);
            this.lblPriority.TabIndex = 6;
            this.lblPriority.Text = "Priority:";
            // 
            // lblDescriptionInfo
            // 
            this.lblDescriptionInfo.Location = new System.Drawing.Point(77, 74);
            this.lblDescriptionInfo.Name = "lblDescriptionInfo";
            this.lblDescriptionInfo.Size = new System.Drawing.Size(356, 53);
            this.lblDescriptionInfo.TabIndex = 5;
            this.lblDescriptionInfo.Text = "DescriptionInfo";
            // 
            // lblBitrateInfo
            // 
            this.lblBitrateInfo.AutoSize = true;
            this.lblBitrateInfo.Location = new System.Drawing.Point(77, 47);
            this.lblBitrateInfo.Name = "lblBitrateInfo";
            this.lblBitrateInfo.Size = new System.Drawing.Size(55, 13);
            this.lblBitrateInfo.TabIndex = 4;
            this.lblBitrateInfo.Text = "BitrateInfo";
            // 
            // lblNameInfo
            // 
            this.lblNameInfo.AutoSize = true;
            this.lblNameInfo.Location = new System.Drawing.Point(77, 22);
            this.lblNameInfo.Name = "lblNameInfo";
            this.lblNameInfo.Size = new System.Drawing.Size(53, 13);
            this.lblNameInfo.TabIndex = 3;
            this.lblNameInfo.Text = "NameInfo";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(7, 74);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBitrate
            // 
            this.lblBitrate.AutoSize = true;
            this.lblBitrate.Location = new System.Drawing.Point(30, 47);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.Size = new System.Drawing.Size(40, 13);
            this.lblBitrate.TabIndex = 1;
            this.lblBitrate.Text = "Bitrate:";
            this.lblBitrate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(32, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(379, 284);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new System.Drawing.Point(210, 78);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(47, 23);
            this.btnLeft.TabIndex = 6;
            this.btnLeft.Text = "<<";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.Location = new System.Drawing.Point(210, 49);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(47, 23);
            this.btnRight.TabIndex = 7;
            this.btnRight.Text = ">>";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(15, 284);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(102, 23);
            this.btnDefault.TabIndex = 8;
            this.btnDefault.Text = "Reset to Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // frmSettings_Codecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(466, 314);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpBoxCodecInfo);
            this.Controls.Add(this.lblCodecsEnabled);
            this.Controls.Add(this.lblCodecsAvailable);
            this.Controls.Add(this.lstCodecsEnabled);
            this.Controls.Add(this.lstCodecsAvailable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmSettings_Codecs";
            this.Text = "Codec Configuration";
            this.Load += new System.EventHandler(this.frmSettings_Codecs_Load);
            this.grpBoxCodecInfo.ResumeLayout(false);
            this.grpBoxCodecInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
