/*
 * Wraps one SoftPhone for a set of phone credentials and exposes call, line, audio and status
 * operations to the rest of the client. Init creates the phone, logs it in, loads recent calls and
 * fetches the brand logo. ShutDown saves recent calls, shuts the phone down and drops it. Members
 * that use Phone?. do nothing when there is no phone, while those that dereference Phone directly
 * expect Init to have run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using PortSIP;
using GalleMex.Data;
using GalleMex.Forms;
using GalleMex.Logging;
using GalleMex.BridaNix_Connection;

namespace GalleMex
{
	public class SIPAccount
	{
		public readonly BridaNixAccount Parent;

		public readonly string ServerAddress;
		public PhoneCredentials Credentials;
		public bool IsMute;
		public Image Logo;
		public SoftPhone Phone;

		public SIPAccount(PhoneCredentials creds, string adr, BridaNixAccount parent)
		{
			Credentials = creds;
			ServerAddress = adr;
			Parent = parent;
		}

		public bool IsHeld => Phone.IsLineOnHold();

		public string Status
		{
			get
			{
				// A disconnected phone reports Disconnected whatever the busy flag says; otherwise
				// IsBusy picks Unavailable or Available.
				if (!Phone.IsConnected)
				{
					return "Disconnected";
				}
				return Credentials.IsBusy ? "Unavailable" : "Available";
			}
		}

		public Guid PhoneID => Phone.phoneId;

		public void AddCallLogID(int callID)
		{
			Phone.AddCallLogID(callID);
		}

		public bool IsOnCall()
		{
			return Phone.CallSessions[Phone.currentLine].getSessionState();
		}

		public bool ChangeToOpenLine()
		{
			return Phone.ChangeToOpenLine();
		}

		public CallInfo[] GetRecentCalls()
		{
			return Phone.GetRecentCalls();
		}

		public void DeleteCallLog(int callID)
		{
			Parent.DeleteCallLog(callID);
		}

		public void DoNotDisturb(bool isAvailable)
		{
			// isAvailable is inverted into the busy flag that Status and GetLineStatuses read, so
			// DoNotDisturb(false) gives Unavailable and turns do-not-disturb on.
			Credentials.IsBusy = !isAvailable;
			Phone.SetDoNotDisturb(Credentials.IsBusy);
		}

		public void Init()
		{
			Phone = new SoftPhone(Credentials.OptionsMaxLines, this);
			Phone.Login(Credentials);
			Phone.LoadRecentCalls(Credentials.VoipAccountGuid.ToString());
			LoadLogo();
		}

		public void LoadLogo()
		{
			try
			{
				// The logo address is the server address with the credentials' logo path appended;
				// a blank path leaves Logo as it was.
				var path = ServerAddress + Credentials.BrandLogoUrl;
				if (String.IsNullOrWhiteSpace(Credentials.BrandLogoUrl))
				{
					return;
				}
				using (var response = WebRequest.Create( path ).GetResponse())
				using (var stream = response.GetResponseStream())
				{
					if (stream != null)
					{
						// An image read from a stream needs the stream for as long as it lives, so the
						// logo is a copy that holds its own pixels.
						using (var image = Image.FromStream( stream ))
						{
							Logo = new Bitmap( image );
						}
					}
				}
			}
			catch (Exception e)
			{
				LogHelper.ErrorLogger.Add("SipAccount - LoadLogo: ", LogLevels.Normal);
				LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
				LogHelper.ErrorLogger.Flush();
			}
		}

		public void ShutDown()
		{
			if (Phone == null)
			{
				return;
			}
			// Recent calls are saved before the phone shuts down. Phone is then set to null, so
			// later calls to the null-guarded members do nothing.
			Phone.SaveRecentCalls(Phone.phoneId.ToString());
			Phone.Shutdown();
			Phone = null;
		}

		/// <summary>
		/// attend selects AtndTransfer on lineToReplace, which defaults to 1; otherwise
		/// Phone.Transfer is called with the number alone.
		/// </summary>
		public void Transfer(string number, bool attend, int lineToReplace = 1 )
		{
		    if (attend)
		    {
		        Phone.AtndTransfer( lineToReplace, number );
		    }
		    else
		    {
		        Phone.Transfer( number );
		    }
		}

		public void SetDevices(int playback, int recording)
		{
			Phone.SetDevices(playback, recording);
		}

		public void SetSettings()
		{
			Phone.InitSettings();
		}

		public int GetSelectedLine()
		{
			return Phone.currentLine;
		}

		public LineInfo[] GetLineStatuses()
		{
			return Phone?.GetLineStatuses(Credentials.IsBusy);
		}

		public bool ToggleMute()
		{
			// With no phone, the flag is returned unchanged, so the caller sees the state that was
			// last set.
			if (Phone == null)
			{
				return IsMute;
			}
			IsMute = !IsMute;
			Phone.ToggleMute(IsMute);

			return IsMute;
		}

		public bool ChangeLine(int newline)
		{
			return Phone.ChangeLine(newline);
		}

		public bool Hold()
		{
			Phone?.Hold();
			return IsHeld;
		}

		public bool UnHold()
		{
			Phone?.UnHold();
			return IsHeld;
		}

		public void SetSpeakerVolume(int volume)
		{
			Phone.SetSpeakerVolume(volume);
		}

		public void SetMicVolume(int volume)
		{
			Phone.SetMicVolume(volume);
		}

		public void HangUp()
		{
			Phone?.HangUp();
		}

		public void Call(string number, bool isPersonal)
		{
			Phone?.Call(number, isPersonal);
		}

		public void DialPress(char character)
		{
			Phone?.DialPadPressed(character);
		}


		public void GetDevices(out List<string> recording, out List<string> playback)
		{
			// The lists are always created, so callers get empty lists rather than null when there
			// is no phone.
			recording = new List<string>();
			playback = new List<string>();
			Phone?.GetDevices(recording, playback);
		}
	}
}
