/*
 * Keeps the process-wide audio codec configuration: which codecs are enabled, in priority order,
 * and which remain available to enable. LoadSettings builds a fresh instance, fills it from the
 * XML codec file or from built-in defaults, and only then makes it the shared instance that Get
 * returns. SaveSettings writes the shared instance's enabled list back to that file. Each entry is
 * a CodecInfo value made by GetCodecInfoByEnumValue from a codec enum number, and GetEnabledCodecs
 * turns the enabled list back into enum values. Get, LoadSettings and SaveSettings all take the
 * same lock.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using PortSIP;

namespace GalleMex
{
    /// <summary>
    /// The lists are public and changed in place by callers; availableCodecs and enabledCodecs stay
    /// disjoint after loading because both loaders remove each enabled entry from the available
    /// list.
    /// </summary>
    class CodecSettings
    {
        /// <summary>
        /// Shared instance, null until Get or LoadSettings assigns it; LoadSettings and SetSettings
        /// replace it as a whole rather than editing it.
        /// </summary>
        private static CodecSettings _settings;
        /// <summary>
        /// Codecs the user may still enable; ResetCodecs fills it with fifteen entries in a fixed
        /// order, and loading removes each enabled one.
        /// </summary>
        public List<CodecInfo> availableCodecs = new List<CodecInfo>();
        public Dictionary<int, CodecInfo> codecs = new Dictionary<int, CodecInfo>();
        /// <summary>
        /// Enabled codecs in priority order; SaveSettings writes them in list order and
        /// LoadSettings reads them back in file order, so the order survives a save and load.
        /// </summary>
        public List<CodecInfo> enabledCodecs = new List<CodecInfo>();
        /// <summary>
        /// Guards creation and replacement of _settings and the file reading and writing done under
        /// it.
        /// </summary>
        private static readonly object settingsLock = new object();

        /// <summary>
        /// Creates an instance on first use without calling ResetCodecs, so both of its lists start
        /// empty and GetEnabledCodecs on it returns its fallback list.
        /// </summary>
        public static CodecSettings Get()
        {
            lock (settingsLock)
            {
                if (_settings == null)
                {
                    _settings = new CodecSettings();
                }
                return _settings;
            }
        }

        /// <summary>
        /// Installs the caller's object as is; nothing is reset or loaded.
        /// </summary>
        public static void SetSettings(CodecSettings newSettings)
        {
            _settings = newSettings;
        }

        /// <summary>
        /// The old shared instance stays in place until parsing or default loading has finished on
        /// the new one.
        /// </summary>
        public static void LoadSettings()
        {
            lock (settingsLock)
            {
                var settings = new CodecSettings();
                // Starts from the full available list so each enabled codec found below can be
                // moved out of it.
                settings.ResetCodecs();
                if (File.Exists(FilePaths.CodecSettings))
                {
                    using (XmlTextReader reader = new XmlTextReader(FilePaths.CodecSettings))
                    {
                        while (reader.Read())
                        {
                            int enumValue;
                            // Element names follow the form SaveSettings writes, one letter then
                            // the enum number, so e5 yields 5; the CodecSettings root fails the
                            // parse and is skipped.
                            if (reader.NodeType == XmlNodeType.Element && int.TryParse(reader.Name.Substring(1), out enumValue))
                            {
                                // Steps to the element's text node so Value holds its content;
                                // text that is neither true nor false leaves the codec untouched.
                                reader.Read();
                                bool enabled;
                                if (bool.TryParse(reader.Value, out enabled))
                                {
                                    // Only true entries count, so a false one leaves the codec
                                    // available. A number repeated in the file is added to
                                    // enabledCodecs twice, and the second RemoveAll finds nothing.
                                    if (enabled)
                                    {
                                        settings.enabledCodecs.Add(GetCodecInfoByEnumValue(enumValue));
                                        // CodecInfo is a struct built fresh on each call, so
                                        // removal has to match on enumValue.
                                        settings.availableCodecs.RemoveAll(p => p.enumValue == enumValue);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a file the six defaults are enabled; an existing file with no true
                    // entries instead leaves enabledCodecs empty.
                    settings.LoadDefaultCodecs();
                }
                _settings = settings;
            }
        }

        /// <summary>
        /// Clears both lists and refills availableCodecs with fifteen codecs; G723 is absent even
        /// though GetCodecInfoByEnumValue has a case for it.
        /// </summary>
        private void ResetCodecs()
        {
            availableCodecs.Clear();
            enabledCodecs.Clear();

            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_OPUS));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G7221));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMU));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMA));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G722));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G729));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_GSM));

            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_ILBC));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_AMR));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_AMRWB));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_SPEEX));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_SPEEXWB));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_DTMF));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_ISACWB));
            availableCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_ISACSWB));
        }

        /// <summary>
        /// Deletes the old file, then writes a CodecSettings root with one element per enabled
        /// codec, named e plus its enum number and holding true. Disabled codecs are not written,
        /// and LoadSettings treats any codec absent from the file as available.
        /// </summary>
        public static void SaveSettings()
        {
            lock (settingsLock)
            {
                if (File.Exists(FilePaths.CodecSettings))
                {
                    File.Delete(FilePaths.CodecSettings);
                }
                using (XmlTextWriter xmlWriter = new XmlTextWriter(FilePaths.CodecSettings, UTF8Encoding.UTF8))
                {
                    xmlWriter.WriteStartElement("CodecSettings");
                    // Reads the shared instance, so what gets saved is whatever Get currently
                    // returns, including edits made directly to its public lists.
                    foreach (var enabledCodec in _settings.enabledCodecs)
                    {
                        xmlWriter.WriteElementString("e" + enabledCodec.enumValue, "true");
                    }
                    xmlWriter.WriteEndElement();
                }
            }
            // Runs after the lock is released, so the lock is not held while the dialog waits for
            // the user.
            MessageBox.Show("Changes to codec settings will take effect next time the Communicator is started.");
        }

        /// <summary>
        /// Calls ResetCodecs itself, then enables six codecs in priority order and removes each
        /// from availableCodecs, leaving nine available.
        /// </summary>
        private void LoadDefaultCodecs()
        {
            ResetCodecs();
            enabledCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_OPUS));
            enabledCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G7221));
            enabledCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMU));
            enabledCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMA));
            enabledCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G722));
            enabledCodecs.Add(GetCodecInfoByEnumValue((int)AUDIOCODEC_TYPE.AUDIOCODEC_G729));
            foreach (var codec in enabledCodecs)
            {
                availableCodecs.RemoveAll(p => p.enumValue == codec.enumValue);
            }
        }

        /// <summary>
        /// Builds a new CodecInfo with display name, bitrate text and description for a known enum
        /// number; any other number gets a CodecInfo with only enumValue set and its three strings
        /// null.
        /// </summary>
        public static CodecInfo GetCodecInfoByEnumValue(int value)
        {
            switch (value)
            {
                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_G723):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "G723",
                        bitrate = "5.3/6.3 kbps",
                        description = "High compression with high quality audio. Can use with dial-up. Uses a lot of processor power.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_G729):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "G729",
                        bitrate = "8 kbps",
                        description = "Excellent bandwidth utilization. Error tolerant. Uses a lot of processor power.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMA):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "PCMA",
                        bitrate = "64 kbps",
                        description = "Also known as 702.11 aLaw. Delivers precise speech transmission. Very low processor requirements. Needs at least 128 kbps for two-way. ",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_PCMU):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "PCMU",
                        bitrate = "64 kbps",
                        description = "Also known as 702.11 uLaw. Delivers precise speech transmission. Very low processor requirements. Needs at least 128 kbps for two-way.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_GSM):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "GSM",
                        bitrate = "13 kbps",
                        description = "Global System for Mobile communications is a cellular phone system standard popular outside the USA. High compression ratio.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_G722):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "G722",
                        bitrate = "48/56/64 kbps",
                        description = "High Definition audio. Adapts to varying compressions and bandwidth is conserved with network congestion.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_ILBC):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "ILBC",
                        bitrate = "13.3/15 kbps",
                        description = "Internet Low Bitrate Code. Robust to packet loss. Enables graceful speech quality degradation in the case of lost frames, which occurs in connection with lost or delayed IP packets.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_AMR):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "AMR",
                        bitrate = "4.75 - 12.2 kbps",
                        description = "Encodes narrowband (200-3400 Hz) signals at variable bit rates with toll quality speech starting at 7.4 kbps",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_AMRWB):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "AMRWB",
                        bitrate = "6.6 - 23.85 kbps",
                        description = "Also known as G.722.2. Provides improved speech quality due to a wider speech bandwidth of 50–7000 Hz compared to narrowband speech encoders.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_SPEEX):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "SPEEX",
                        bitrate = "2.15 - 44.2 kbps",
                        description = "Audio compression format designed for speech that minimizes bandwidth usage by using variable bit rate. Higher CPU usage than less compressed codecs.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_SPEEXWB):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "SPEEXWB",
                        bitrate = "2.15 - 44.2 kbps",
                        description = "Wide band audio compression format designed for speech that minimizes bandwidth usage by using variable bit rate. Higher CPU usage than less compressed codecs.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_DTMF):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "DTMF",
                        bitrate = "8 KHZ",
                        description = "Also known as Touch-Tone. Dual-tone multi-frequency signaling is used for telecommunication signaling over analog telephone lines in the voice-frequency band between telephone handsets and other communications devices and the switching center.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_G7221):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "G722.1",
                        bitrate = "48/56/64 kbps",
                        description = "High Definition audio. Adapts to varying compressions and bandwidth is conserved with network congestion.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_OPUS):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "OPUS",
                        bitrate = "48KHZ",
                        description = "Opus is distinguished from most formats for high quality audio (AAC, Vorbis, MP3) by having low delay and it is distinguished from most low delay formats (G.711, GSM, Speex) by supporting high audio quality. It meets or exceeds existing codecs' quality.",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_ISACWB):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "ISACWB",
                        bitrate = "16KHZ",
                        description = "Internet Speech Audio Codec(iSAC) 16KHZ (32-54)kbit/s",
                    };

                case ((int)AUDIOCODEC_TYPE.AUDIOCODEC_ISACSWB):
                    return new CodecInfo
                    {
                        enumValue = value,
                        name = "ISACSWB",
                        bitrate = "16KHZ",
                        description = "Internet Speech Audio Codec(iSAC) 16KHZ (32-160)kbit/s",
                    };
                default:
                    return new CodecInfo
                    {
                        enumValue = value,
                    };
            }
        }

        /// <summary>
        /// Converts the enabled list back to enum values in the same order. An empty list yields a
        /// fixed fallback of five codecs that differs from the six LoadDefaultCodecs enables: G722
        /// and G729 are missing and DTMF is added.
        /// </summary>
        public List<AUDIOCODEC_TYPE> GetEnabledCodecs()
        {
            if (enabledCodecs.Count == 0)
            {
                return new List<AUDIOCODEC_TYPE>(new[] { AUDIOCODEC_TYPE.AUDIOCODEC_OPUS, AUDIOCODEC_TYPE.AUDIOCODEC_G7221,
                    AUDIOCODEC_TYPE.AUDIOCODEC_PCMU, AUDIOCODEC_TYPE.AUDIOCODEC_PCMA, AUDIOCODEC_TYPE.AUDIOCODEC_DTMF
                });
            }
            return new List<AUDIOCODEC_TYPE>(enabledCodecs.Select(codec => (AUDIOCODEC_TYPE)codec.enumValue));
        }
    }

    /// <summary>
    /// A value type, so assignment and reading from a list give copies, and editing such a copy
    /// leaves the stored entry unchanged.
    /// </summary>
    public struct CodecInfo
    {
        public string name { get; set; }
        public int enumValue { get; set; }
        public string bitrate;
        public string description;
    }
}
