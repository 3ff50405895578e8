/*
 * Starts the desktop client as a single instance, prepares its data folders and drives the
 * Communicator through sign-in, running and shutdown. Main creates the Communicator and tries
 * Init, then either runs at once or shows the login form first. Run starts the shared background
 * thread, calls Communicator.Run and enters the message loop. Power, display and reconnect events
 * are posted to uiContext, which Communicator.Run sets up, so they depend on Run having happened.
 * Exit is wired to the Communicator's exit event and ends the whole process.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using GalleMex.Delegates;
using GalleMex.Forms;
using GalleMex.Logging;
using GalleMex.Data;
using PortSIP;

namespace GalleMex
{
	internal static class Program
	{
		/// <summary>
		/// Held for the life of the process; owning it is what keeps a second copy from starting.
		/// </summary>
		private static Mutex appinstance;
		private static Communicator com;
		/// <summary>
		/// The callbacks are created once and reused for each Post.
		/// </summary>
		private static SendOrPostCallback runResumeDelegate = RunResume;
		private static SendOrPostCallback relocateDelegate = RunRelocate;
		private static SendOrPostCallback shutdownDelegate = RunShutdown;
		private static SendOrPostCallback reconnectDelegate = RunReconnect;
		public static SynchronizationContext uiContext;

		/// <summary>
		///     The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Debugging.Checkpoint();
			bool createNew;

			appinstance = new Mutex( true, "{105b0142-5e40-4193-b13c-0002deb2a616}", out createNew );

			try
			{
				// Use standard tls connection
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

				// createNew is false when another process already owns the named mutex, so this
				// copy returns without showing anything.
				if (!createNew)
				{
					return;
				}

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault( false );
				// Under Mono the web stack resumes its requests on the synchronization context they were
				// started on; the UI thread, blocked in a service call, would then wait for its timeout.
				// The UI thread keeps none; Communicator.Run makes the one that uiContext holds.
				WindowsFormsSynchronizationContext.AutoInstall = false;

				SystemEvents.PowerModeChanged += OnPowerChange;
				SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
				
				if (!Directory.Exists( FilePaths.AppData ))
				{
					Directory.CreateDirectory( FilePaths.AppData );
				}

				if (!Directory.Exists( FilePaths.AppData + "\\RecentCalls" ))
				{
					Directory.CreateDirectory( FilePaths.AppData + "\\RecentCalls" );
				}

				if (!Directory.Exists( FilePaths.Logs ))
				{
					Directory.CreateDirectory( FilePaths.Logs );
				}
				
				// The Recordings folder is emptied on each start by deleting and recreating it; a
				// failure here is logged and startup goes on.
				try
				{
					if (Directory.Exists( FilePaths.AppData + "\\Recordings" ))
					{
						Directory.Delete( FilePaths.AppData + "\\Recordings", true );
					}
					Directory.CreateDirectory( FilePaths.AppData + "\\Recordings" );
				}
				catch (Exception ex)
				{
					Debugging.AddLogExtended( ex.Message, ex.StackTrace );
				}

				com = Communicator.Get();
				// Lets the Communicator request a full process exit.
				com._exitWorker += Exit;

				// A nonzero result from Init runs straight away; zero first shows the tray icon
				// and the login form, and cancelling that form exits.
				if (com.Init() != 0)
				{
					Run();
				}
				else
				{
					com.InitIcon();

                    var login = new frmLogin();
				    if (login.ShowDialog() == DialogResult.OK)
				    {
				        Run();
				    }
				    else
				    {
				        Exit();
				    }
				}
			}
			catch (Exception e)
			{
				Debugging.Checkpoint();
				Debugging.AddLogExtended( e.Message, e.StackTrace );
				Exit();
			}
			Debugging.Checkpoint();
		}

		private static void OnPowerChange( object sender, PowerModeChangedEventArgs e )
		{
			try
			{
				Console.WriteLine(e.Mode);
				switch (e.Mode)
				{
					case PowerModes.Resume:
						Debugging.AddLog("OnPowerChange - RESUMING");
						com = Communicator.Get();
						com._exitWorker += Exit;

						// The sign-in builds the splash, the toasts and maybe the login form, so it
						// runs on the UI thread, as a reconnect does.
						uiContext.Post( state =>
						{
							// Makes the same choice as Main, but success posts RunResume instead
							// of calling Run, because the message loop and the shared thread are
							// already running.
							if (com.Init() != 0)
							{
								uiContext.Post( runResumeDelegate, 0 );
							}
							else
							{
								var login = new frmLogin();
								if (login.ShowDialog() == DialogResult.OK)
								{
									uiContext.Post( runResumeDelegate, 0 );
								}
								else
								{
									Exit();
								}
							}
						}, 0 );
						break;
					// On suspend the Communicator is shut down on the UI thread; Resume later
					// signs in again with a fresh Init.
					case PowerModes.Suspend:
						if (com != null)
						{
							uiContext.Post(shutdownDelegate, 0);
						}
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show( "The application has exited due to an unexpected error." );
				Debugging.AddLogExtended( ex.Message, ex.StackTrace );
				Exit();
			}
		}

		private static void OnDisplaySettingsChanged( object sender, EventArgs e )
		{
			uiContext.Post( relocateDelegate, 0 );
		}

		public static void Run()
		{
			try
			{
				Program.StartThreads();
				com.Run();
				// Runs a message loop with no main form, so the process stays up until
				// Application.Exit is called.
				Application.Run();
			}
			catch (Exception e)
			{
				MessageBox.Show( "The application has exited due to an unexpected error." );
				Debugging.AddLogExtended( e.Message, e.StackTrace );
				Exit();
			}
		}

		private static bool _threadStarted;
		private static readonly object ThreadsStartedLocker = new object();
		private static CommonThread _commonThread;
		public static void StartThreads()
		{
			lock (ThreadsStartedLocker)
			{
				// The flag is set under the lock, so only the first caller starts the shared
				// thread; the thread keeps running across suspend and resume because RunResume
				// never calls here.
				if (_threadStarted) { return; }
				_threadStarted = true;
			}
			_commonThread = new CommonThread();
			_commonThread.Start();

		}

		public static void Exit()
		{
			try
			{
				if (com != null)
				{
					com.ShutDown();
				}
				_commonThread?.Stop();
				// The static SystemEvents handlers are removed so they are not raised while the
				// process is ending.
				SystemEvents.PowerModeChanged -= OnPowerChange;
				SystemEvents.DisplaySettingsChanged -= OnDisplaySettingsChanged;

				if (com != null)
				{
					com._exitWorker -= Exit;
				}

				Application.Exit();
				// Environment.Exit ends the process with code 0 even when foreground threads, such
				// as recording upload threads, are still running.
				Environment.Exit(0);
			}
			catch (Exception e)
			{
				Debugging.AddLogExtended( e.Message, e.StackTrace );
				Exit();
			}
		}

		public static void Reconnect()
		{
			if (uiContext != null)
			{
				uiContext.Post( reconnectDelegate, 0 );
			}
		}

		private static void RunReconnect( object state )
		{
			// Shuts the current session down before a new Init, so the reconnect starts from a
			// fresh sign-in; success posts RunResume, while failure shows a warning and offers the
			// login form.
			com = Communicator.Get();
			com.ShutDown();
			if (com.Init() != 0)
			{
				uiContext.Post( runResumeDelegate, 0 );
			}
			else
			{
				MessageBox.Show(
					"The connection to your VOIP server has been lost. Please try to log in again or contact your administrator.",
					"BridaNix Communicator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                var login = new frmLogin();
				if (login.ShowDialog() == DialogResult.OK)
				{
					uiContext.Post( runResumeDelegate, 0 );
				}
				else
				{
					Exit();
				}
			}
		}

		public static void RunResume(object state)
		{
			try
			{
				com.Run();
			}
			catch (Exception e)
			{
				MessageBox.Show( "The application has exited due to an unexpected error." );
				Debugging.AddLogExtended( e.Message, e.StackTrace );
				Exit();
			}
		}

		public static void RunRelocate( object state )
		{
			try
			{
				Communicator.Get().Notifier.CreateAndLocateNotifications( false );
			}
			catch (Exception e)
			{
				MessageBox.Show( "The application has exited due to an unexpected error." );
				Debugging.AddLogExtended( e.Message, e.StackTrace );
				Exit();
			}
		}

		public static void RunShutdown( object state )
		{
			try
			{
				Communicator.Get().ShutDown();
			}
			catch (Exception e)
			{
				MessageBox.Show( "The application has exited due to an unexpected error." );
				Debugging.AddLogExtended( e.Message, e.StackTrace );
				Exit();
			}
		}
	}
}
