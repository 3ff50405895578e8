/*
 * Tracks a pending recording for each phone line. When a call ends, it finds that call's recording
 * file in a per-account folder and passes it to an upload callback. Init sizes the slot array and
 * prepares the folder, and AddCall marks a line as pending. UploadRecording or Shutdown then
 * starts a worker thread that locates, uploads and deletes the file.
 */
using System;
using System.IO;
using System.Threading;
using GalleMex.Logging;
using GalleMex.Delegates;


namespace GalleMex
{
	public class RecordingController
	{
		public string Directory;
		private UploadDelegate onUpload;
		private RecordingInfo[] recordings;

		public void Init( string guid, int maxLines, UploadDelegate upload )
		{
			LogHelper.CommunicatorLogger.Add( "Recording Controller Init", LogLevels.Normal );
			onUpload = upload;
			// Holds one slot per line index, so AddCall, ClearCall and Shutdown expect lines from
			// 0 to maxLines - 1.
			recordings = new RecordingInfo[maxLines];
			Directory = FilePaths.Recording + guid;
			if (!System.IO.Directory.Exists( Directory ))
			{
				System.IO.Directory.CreateDirectory( Directory );
			}
			else
			{
				// Files left from an earlier session are deleted so they cannot be matched to a
				// new call.
				foreach (string file in System.IO.Directory.EnumerateFiles( Directory ))
				{
					File.Delete( file );
				}
			}
		}

		public void AddCall( int currentLine, bool isPersonal)
		{
			recordings[currentLine].isPersonal = isPersonal;
			recordings[currentLine].dateStarted = DateTime.Now;
			recordings[currentLine].needsProcessing = true;
		}

		public void ClearCall( int currentLine)
		{
			recordings[currentLine].needsProcessing = false;
		}

		public void UploadRecording(int line, int callLogID)
		{
            LogHelper.CommunicatorLogger.Add("UploadRecording called for line " + line.ToString() + " with callLogID: " + callLogID.ToString(), LogLevels.Normal);
            LogHelper.CommunicatorLogger.Flush();

            if (recordings == null || recordings.Length <= line || !recordings[line].needsProcessing)
			{
				return;
			}

			// The slot is copied now, so a new AddCall on this line before the thread runs does not
			// change the date and personal flag used.
			RecordingInfo recording = recordings[line];
			Thread upload = new Thread(
				() =>
				{
					try
					{
						UploadFile(callLogID, recording.dateStarted, recording.isPersonal);
					}
					catch (Exception e)
					{
						LogHelper.ErrorLogger.Add("RecordingController - UploadRecording: ", LogLevels.Normal);
						LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
						LogHelper.ErrorLogger.Flush();
					}
				});

			upload.Start();


			// Cleared right after the thread starts, so a second request for the same line, for
			// example from Shutdown, returns at the guard.
			recordings[line].needsProcessing = false;
		}

		private void UploadFile(int callID, DateTime callCreated, bool isPersonal)
		{
			LogHelper.CommunicatorLogger.Add("Attempting to upload file for " + callID.ToString() + ". IsPersonal: " + isPersonal.ToString(), LogLevels.Normal);
			LogHelper.CommunicatorLogger.Flush();

			try
			{
			    var proper = string.Empty;
			    var dateProper = DateTime.MaxValue;
				do
				{
					// This stiches together the associated recording	
					foreach (string file in System.IO.Directory.GetFiles(Directory))
					{
						var fileDate = File.GetCreationTime(file);
						if (fileDate > callCreated && fileDate < dateProper)
						{
							dateProper = fileDate;
							proper = file;
						}
					}
				} while (proper == string.Empty);

				// Personal calls are not passed to the callback, but their file is still deleted.
				if (!isPersonal)
				{
					onUpload( proper, callID, callCreated );
				}

				File.Delete( proper );
			}
			catch (Exception e)
			{
				LogHelper.ErrorLogger.Add("RecordingController - UploadFile: ", LogLevels.Normal);
				LogHelper.ErrorLogger.AddException(e, LogLevels.Normal);
				LogHelper.ErrorLogger.Flush();
			}
		}

		public void Shutdown(SoftPhone phone)
		{
			phone.StopRecording();

			// Walks phone.MaxLines slots, so Init must have been given at least that many lines.
			for (int i = 0; i < phone.MaxLines; i++)
			{
				if (recordings[i].needsProcessing)
				{
					UploadRecording( i, phone.CallLogIDs[i] );
				}
			}
		}
	}
}
