/*
 * Holds the audio, window and network preferences as one shared instance and keeps them in a flat
 * XML file at FilePaths.Settings. Get hands out the shared instance, creating one with the field
 * defaults if none exists. LoadSettings builds a fresh instance from the file and swaps it in, and
 * SaveSettings writes the shared instance back out. These three methods and SetSettings take
 * SettingsLock, so a load or save never sees the instance replaced halfway. The log folder path is
 * cached separately under its own lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using PortSIP;

namespace GalleMex
{
	public class GlobalSettings
	{
		private static readonly object SettingsLock = new object();
		private static readonly object LogPathLock = new object();
		private static GlobalSettings _settings;
		private static string _logPath;
		/// <summary>
		/// The initializers are the values a fresh instance keeps when the settings file is missing
		/// or lacks an element; for example, a file holding only &lt;AEC&gt;False&lt;/AEC&gt; still
		/// loads with every volume at 100.
		/// </summary>
		public bool AcousticEchoCancellation = true;
		public bool AlwaysOnTop;
		public bool AutomaticGainControl = true;
		public bool ComfortNoiseGenerator = true;
		public bool EnableSTUN;
		public bool Mute;
		public bool PlayKeyTones = true;
		public int PlaybackDeviceIndex;
		public int PlaybackVolume = 100;
		public int RecordingDeviceIndex;
		public int RecordingVolume = 100;
		public int RingerVolume = 100;
		public string SelectedPlaybackDevice = "";
		public string SelectedRecordingDevice = "";
		public bool VoiceActivityDetection = true;

		/// <summary>
		/// Backing list for audioCodecs; it stays null until it is first read or set, and that null
		/// is what triggers the lookup.
		/// </summary>
		private List<AUDIOCODEC_TYPE> _audioCodecs;

		public List<AUDIOCODEC_TYPE> audioCodecs
		{
			get
			{
				// Filled from CodecSettings on first read, so an instance made by Get without a
				// load still returns the enabled codecs.
				if (_audioCodecs == null)
				{
					_audioCodecs = CodecSettings.Get().GetEnabledCodecs();
				}
				return _audioCodecs;
			}
			set { _audioCodecs = value; }
		}

		public static string GetLogPath()
		{
			lock (LogPathLock)
			{
				// Built once and cached under LogPathLock; every later call returns the same
				// string, even if the profile folder changes.
				if (_logPath == null)
				{
					var path = Environment.GetFolderPath( Environment.SpecialFolder.Personal );
					if (!path.EndsWith( "\\" ))
					{
						path += "\\";
					}
					_logPath = Path.Combine( path, "GalleMexLogs" );
				}
				return _logPath;
			}
		}


		public static GlobalSettings Get()
		{
			lock (SettingsLock)
			{
				// Lazily creates a default instance that reads nothing from disk; LoadSettings
				// must run to pick up the stored values.
				if (_settings == null)
				{
					_settings = new GlobalSettings();
				}
				return _settings;
			}
		}

		/// <summary>
		/// Replaces the shared instance under SettingsLock, so a save or load in progress finishes
		/// with one instance first.
		/// </summary>
		public static void SetSettings( GlobalSettings newSettings )
		{
			lock (SettingsLock)
			{
				_settings = newSettings;
			}
		}

		public static void LoadSettings()
		{
			lock (SettingsLock)
			{
				// Values are parsed into a new instance that is published only at the end, so a
				// parse exception leaves the shared instance untouched.
				var settings = new GlobalSettings();
				if (File.Exists( FilePaths.Settings ))
				{
					using (var xmlReader = new XmlTextReader( FilePaths.Settings ))
					{
						// With no resolver, the reader does not fetch external DTDs or entities
						// that the file references.
						xmlReader.XmlResolver = null;
						while (xmlReader.Read())
						{
							if (xmlReader.NodeType == XmlNodeType.Element)
							{
								// Element names are compared lower-cased, so the mixed-case names
								// SaveSettings writes match ("AEC" becomes "aec"); the Settings
								// root and any unknown element fall through untouched.
								switch (xmlReader.Name.ToLowerInvariant())
								{
									case "recordingdevice":
										// Advances from the start tag to its text node. A device
										// saved empty is an empty element with no text node, so
										// the reader stays on it and its Value is empty; for the
										// other elements an empty value is rejected by bool.Parse
										// and int.Parse with an exception that leaves LoadSettings.
										if (!xmlReader.IsEmptyElement)
											xmlReader.Read();
										settings.SelectedRecordingDevice = xmlReader.Value;
										break;
									case "playbackdevice":
										if (!xmlReader.IsEmptyElement)
											xmlReader.Read();
										settings.SelectedPlaybackDevice = xmlReader.Value;
										break;
									case "aec":
										xmlReader.Read();
										// Parses the text that SaveSettings produced with
										// bool.ToString, "True" or "False"; bool.Parse ignores
										// case, so "true" is accepted too.
										settings.AcousticEchoCancellation = bool.Parse( xmlReader.Value );
										break;
									case "agc":
										xmlReader.Read();
										settings.AutomaticGainControl = bool.Parse( xmlReader.Value );
										break;
									case "vad":
										xmlReader.Read();
										settings.VoiceActivityDetection = bool.Parse( xmlReader.Value );
										break;
									case "cng":
										xmlReader.Read();
										settings.ComfortNoiseGenerator = bool.Parse( xmlReader.Value );
										break;
									case "ringervolume":
										xmlReader.Read();
										settings.RingerVolume = int.Parse( xmlReader.Value );
										break;
									case "recordingvolume":
										xmlReader.Read();
										settings.RecordingVolume = int.Parse( xmlReader.Value );
										break;
									case "playbackvolume":
										xmlReader.Read();
										settings.PlaybackVolume = int.Parse( xmlReader.Value );
										break;
									case "alwaysontop":
										xmlReader.Read();
										settings.AlwaysOnTop = bool.Parse( xmlReader.Value );
										break;
									case "playkeytones":
										xmlReader.Read();
										settings.PlayKeyTones = bool.Parse( xmlReader.Value );
										break;
									case "enablestun":
										xmlReader.Read();
										settings.EnableSTUN = bool.Parse( xmlReader.Value );
										break;
								}
							}
						}
					}
				}
				// Codecs are not stored in the settings file; they are read again from
				// CodecSettings on every load.
				settings.audioCodecs = CodecSettings.Get().GetEnabledCodecs();
				_settings = settings;
			}
		}

		public static void SaveSettings()
		{
			lock (SettingsLock)
			{
				if (File.Exists( FilePaths.Settings ))
				{
					File.Delete( FilePaths.Settings );
				}

				using (var xmlWriter = new XmlTextWriter( FilePaths.Settings, System.Text.Encoding.UTF8 ))
				{
					// Writes one child element per stored field under a Settings root, using the
					// names LoadSettings switches on; a field added here needs a matching case
					// there.
					xmlWriter.WriteStartElement( "Settings" );
					// Reads the shared instance directly, so Get, SetSettings or LoadSettings must
					// have run first.
					xmlWriter.WriteElementString( "RecordingDevice", _settings.SelectedRecordingDevice );
					xmlWriter.WriteElementString( "PlaybackDevice", _settings.SelectedPlaybackDevice );
					xmlWriter.WriteElementString( "AEC", _settings.AcousticEchoCancellation.ToString() );
					xmlWriter.WriteElementString( "VAD", _settings.VoiceActivityDetection.ToString() );
					xmlWriter.WriteElementString( "CNG", _settings.ComfortNoiseGenerator.ToString() );
					xmlWriter.WriteElementString( "AGC", _settings.AutomaticGainControl.ToString() );
					xmlWriter.WriteElementString( "RingerVolume", _settings.RingerVolume.ToString() );
					xmlWriter.WriteElementString( "RecordingVolume", _settings.RecordingVolume.ToString() );
					xmlWriter.WriteElementString( "PlaybackVolume", _settings.PlaybackVolume.ToString() );
					xmlWriter.WriteElementString( "AlwaysOnTop", _settings.AlwaysOnTop.ToString() );
					xmlWriter.WriteElementString( "PlayKeyTones", _settings.PlayKeyTones.ToString() );
					xmlWriter.WriteElementString( "EnableSTUN", _settings.EnableSTUN.ToString() );
					xmlWriter.WriteEndElement();
				}
			}
		}
	}
}
