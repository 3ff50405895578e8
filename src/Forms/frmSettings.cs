/*
 * Fills the audio and window controls from GlobalSettings, with device lists supplied by the
 * caller. On OK it builds a new GlobalSettings from the controls and applies the ringer,
 * microphone and speaker volumes at once. It then updates the main form on that form's thread,
 * saves and publishes the settings. Closing the form in any way calls the exit delegate.
 */
using GalleMex.Delegates;
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalleMex.Forms
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Settings as loaded when the form opened, used to fill the controls and to detect a
        /// change to STUN.
        /// </summary>
        GlobalSettings _settings;
        ExitDelegate onExit;

        public frmSettings(List<string> recordingDevices, List<string> playbackDevices, ExitDelegate exitDel)
        {
            this.InitializeComponent();
            _settings = GlobalSettings.Get();
            chkAEC.Checked = _settings.AcousticEchoCancellation;
            chkAGC.Checked = _settings.AutomaticGainControl;
            chkCNG.Checked = _settings.ComfortNoiseGenerator;
            chkVAD.Checked = _settings.VoiceActivityDetection;
            foreach (string r in recordingDevices)
            {
                ddRecordingDevice.Items.Add(r);
            }
            foreach (string p in playbackDevices)
            {
                ddPlaybackDevice.Items.Add(p);
            }
            onExit = exitDel;

            // A saved device index past the end, such as 3 when only two devices exist, falls back
            // to the first device; with no devices nothing is selected.
            if (_settings.PlaybackDeviceIndex < ddPlaybackDevice.Items.Count)
            {
                ddPlaybackDevice.SelectedIndex = _settings.PlaybackDeviceIndex;
            }
            else
            {
                if (ddPlaybackDevice.Items.Count > 0)
                {
                    ddPlaybackDevice.SelectedIndex = 0;
                }
            }

            if (_settings.RecordingDeviceIndex < ddRecordingDevice.Items.Count)
            {
                ddRecordingDevice.SelectedIndex = _settings.RecordingDeviceIndex;
            }
            else
            {
                if (ddRecordingDevice.Items.Count > 0)
                {
                    ddRecordingDevice.SelectedIndex = 0;
                }
            }
            this.chkOnTop.Checked = _settings.AlwaysOnTop;
            this.chkKeyTones.Checked = _settings.PlayKeyTones;
            this.TopMost = _settings.AlwaysOnTop;
            // TrackBar.Value throws outside Minimum..Maximum, so the saved ringer volume must lie
            // in 0..10, the default range, and the microphone and speaker volumes in 0..255.
            this.tbRingerVolume.Value = _settings.RingerVolume;
            this.tbMicVolume.Value = _settings.RecordingVolume;
            this.tbSpeakerVolume.Value = _settings.PlaybackVolume;
            this.chkSTUN.Checked = _settings.EnableSTUN;
        }

        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            Communicator com = Communicator.Get();
            // Starts from a new object, not the loaded one, so a setting not copied from a control
            // here, such as a device index when no device is selected, keeps the constructor's
            // value.
            GlobalSettings newSettings = new GlobalSettings();
            if (ddPlaybackDevice.SelectedIndex > -1)
            {
                newSettings.PlaybackDeviceIndex = ddPlaybackDevice.SelectedIndex;
                newSettings.SelectedPlaybackDevice = (String)ddPlaybackDevice.Items[ddPlaybackDevice.SelectedIndex];
            }
            if (ddRecordingDevice.SelectedIndex > -1)
            {
                newSettings.RecordingDeviceIndex = ddRecordingDevice.SelectedIndex;
                newSettings.SelectedRecordingDevice = (String)ddRecordingDevice.Items[ddRecordingDevice.SelectedIndex];
            }
            newSettings.AcousticEchoCancellation = chkAEC.Checked;
            newSettings.AutomaticGainControl = chkAGC.Checked;
            newSettings.ComfortNoiseGenerator = chkCNG.Checked;
            newSettings.RingerVolume = tbRingerVolume.Value;
            newSettings.VoiceActivityDetection = chkVAD.Checked;
            newSettings.PlaybackVolume = tbSpeakerVolume.Value;
            newSettings.RecordingVolume = tbMicVolume.Value;
            newSettings.AlwaysOnTop = chkOnTop.Checked ;
            newSettings.PlayKeyTones = chkKeyTones.Checked;
            newSettings.EnableSTUN = chkSTUN.Checked;

            // Only a notice; the new STUN value is still saved.
            if (_settings != null && _settings.EnableSTUN != chkSTUN.Checked)
            {
                MessageBox.Show("The Communicator will need to be restarted before changes to the STUN server setting takes effect.");
            }

            // Scales the 0..10 ringer slider to a 16-bit level: 5 gives 32765 (0x7FFD), and vol
            // becomes 0x7FFD7FFD. waveOutSetVolume reads the low word as the left channel and the
            // high word as the right.
            int aBothSides = (6553 * tbRingerVolume.Value); // 65535 = 10 
            uint vol = (uint)((aBothSides & 0xFFFF) | (aBothSides << 16));
            Communicator.waveOutSetVolume(IntPtr.Zero, vol);
            Debugging.Checkpoint();

            com.SetMicVolume(newSettings.RecordingVolume);
            com.SetSpeakerVolume(newSettings.PlaybackVolume);

            // Changes to the main form run through its Invoke on the thread that owns it. Failures
            // there are logged, and the save below still runs.
            com.MainForm.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    com.MainForm.UpdateVolumeSlider(newSettings.PlaybackVolume);
                    com.MainForm.TopMost = newSettings.AlwaysOnTop;
                }
                catch (Exception ex)
                {
                    Logging.LogHelper.ErrorLogger.Add("frmSettings - btnOkClick: " ,  Logging.LogLevels.Normal);
                    Logging.LogHelper.ErrorLogger.AddException(ex, Logging.LogLevels.Normal);
                    Logging.LogHelper.ErrorLogger.Flush(null);
                }
            }));

            com.SaveSettings(newSettings);
            com.PublishSettingsToPhones();
            Debugging.Checkpoint();
            this.Close(); // will trigger exit function
        }


        private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.onExit != null)
            {
                onExit();
            }
        }

        /// <summary>
        /// Uses the same placement as the accounts form: 25 pixels right of and 40 below the main
        /// form.
        /// </summary>
        private void frmSettings_Load(object sender, EventArgs e)
        {
            frmCommunicator main = Communicator.Get().MainForm;
            if (main == null)
            {
                return;
            }
            this.Location = main.Location;
            this.Location = new Point(this.Location.X + 25, this.Location.Y + 40);
        }

        /// <summary>
        /// A new codecs window is created on each click, and no reference to it is kept.
        /// </summary>
        private void btnCodecs_Click(object sender, EventArgs e)
        {
            frmSettings_Codecs frm = new frmSettings_Codecs();
            frm.Show();
            frm.BringToFront();
        }
    }
}
