/*
 * Plays the dialer's sounds from embedded WAV resources: a looping outgoing ring, a looping
 * incoming ring, a click, and twelve key tones. Init must run before the other methods, because it
 * creates the players and starts asynchronous loads. Each ring only becomes playable once its
 * LoadCompleted handler sets its flag. The two rings keep play counts, so overlapping starts and
 * stops share one looping player and it stops only when the last user stops it. Shutdown removes
 * the handlers and disposes every player.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Reflection;
using GalleMex.Logging;

namespace GalleMex
{
    internal class SoundHandler
    {
        /// <summary>
        /// Filled by LoadDialPlayers with twelve entries keyed by the keypad character: '0' to '9',
        /// '#' and '*'.
        /// </summary>
        private Dictionary<char, SoundPlayer> dialPlayers = new Dictionary<char, SoundPlayer>();

        /// <summary>
        /// Set only by the LoadCompleted handlers. Until a ring's load finishes, its play and stop
        /// methods return without doing anything.
        /// </summary>
        private bool canIn;
        private bool canOut;
        private SoundPlayer clickPlayer;
        /// <summary>
        /// Counts the LoadCompleted events from the key-tone players. PlayDialSound stays silent
        /// until this reaches 12.
        /// </summary>
        private int dialPlayersLoaded;
        /// <summary>
        /// Counts pending incoming rings, so one looping player can serve several overlapping
        /// callers.
        /// </summary>
        private int incomingPlayCount;
        private SoundPlayer inplayer;
        private int outPlayCount;
        private SoundPlayer outplayer;

        /// <summary>
        /// Returns before any sound is ready, because every load here is asynchronous.
        /// </summary>
        public void Init()
        {
            outplayer = new SoundPlayer(
                Assembly.GetExecutingAssembly().GetManifestResourceStream("GalleMex.Sounds.outgoing.wav"));
            inplayer = new SoundPlayer(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "GalleMex.Sounds.incoming.wav"));
            clickPlayer = new SoundPlayer(
                Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "GalleMex.Sounds.hangup.wav"));
            // The handlers are attached before LoadAsync is called, so a load that finishes
            // quickly still sets its flag.
            outplayer.LoadCompleted += outplayer_LoadCompleted;
            inplayer.LoadCompleted += inplayer_LoadCompleted;
            outplayer.LoadAsync();
            inplayer.LoadAsync();
            // The click player has no completion handler, so PlayClick does not wait for this
            // load.
            clickPlayer.LoadAsync();
            LoadDialPlayers();
        }

        /// <summary>
        /// Raises the outgoing count without playing. A following PlayOutGoing then sees a non-zero
        /// count and does not start the loop, and one more StopOutGoing is needed before the ring
        /// stops.
        /// </summary>
        public void IncOutPlay()
        {
            outPlayCount++;
        }

        public void PlayClick()
        {
            clickPlayer.Play();
        }

        public void PlayIncoming()
        {
            if (!canIn)
                return;
            // Restarts the loop on every call and adds one to the count. For example, two calls
            // give a count of 2, the first StopIncoming leaves 1 and keeps ringing, and the second
            // stops the ring.
            inplayer.PlayLooping();
            incomingPlayCount++;
        }

        public void StopIncoming()
        {
            if (!canIn)
                return;
            incomingPlayCount--;
            if (incomingPlayCount < 1)
            {
                // Clamps the count at zero, so an extra stop cannot drive it negative.
                incomingPlayCount = 0;
                inplayer.Stop();
            }
        }

        public void PlayOutGoing()
        {
            if (canOut)
            {
                // Only the first concurrent caller starts the loop. Later callers just raise the
                // count.
                if (outPlayCount == 0)
                    outplayer.PlayLooping();
                outPlayCount++;
            }
            else
            {
                LogHelper.CommunicatorLogger.Add("[Ringer]: Cannot play outgoing sound.", LogLevels.Normal);
                LogHelper.CommunicatorLogger.Flush();
            }
        }

        public void StopOutGoing()
        {
            if (!canOut)
                return;
            // Clamped at zero as for the incoming ring, so an extra stop cannot leave the count
            // negative and keep the next outgoing call from starting the loop.
            outPlayCount--;
            if (outPlayCount < 1)
            {
                outPlayCount = 0;
                outplayer.Stop();
            }
        }

        public void PlayDialSound(char key)
        {
            // 12 is the number of players that LoadDialPlayers adds, so tones play only once every
            // key sound has loaded and only when the global setting allows key tones.
            if (!GlobalSettings.Get().PlayKeyTones || dialPlayersLoaded != 12
                                                   || !dialPlayers.ContainsKey(key)) return;
            dialPlayers[key].Play();
        }

        /// <summary>
        /// Dereferences the players that Init creates, so Init must have been called first.
        /// </summary>
        public void Shutdown()
        {
            outplayer.LoadCompleted -= outplayer_LoadCompleted;
            inplayer.LoadCompleted -= inplayer_LoadCompleted;

            foreach (var kvp in dialPlayers)
            {
                kvp.Value.LoadCompleted -= dialplayers_LoadCompleted;
                kvp.Value.Dispose();
            }

            inplayer.Dispose();
            outplayer.Dispose();
            clickPlayer.Dispose();
        }

        private void inplayer_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            canIn = true;
        }

        private void outplayer_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            canOut = true;
        }

        private void dialplayers_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // Each key-tone player raises this once when its LoadAsync finishes.
            dialPlayersLoaded++;
        }

        private void LoadDialPlayers()
        {
            dialPlayers.Add('0',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial0.wav")));
            dialPlayers.Add('1',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial1.wav")));
            dialPlayers.Add('2',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial2.wav")));
            dialPlayers.Add('3',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial3.wav")));
            dialPlayers.Add('4',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial4.wav")));
            dialPlayers.Add('5',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial5.wav")));
            dialPlayers.Add('6',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial6.wav")));
            dialPlayers.Add('7',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial7.wav")));
            dialPlayers.Add('8',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial8.wav")));
            dialPlayers.Add('9',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial9.wav")));
            dialPlayers.Add('#',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.Dial#.wav")));
            dialPlayers.Add('*',
                new SoundPlayer(Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream("GalleMex.Sounds.DialAsterick.wav")));

            // The handler is attached to each player before its load starts, so no completion is
            // missed from the count.
            foreach (var kvp in dialPlayers)
            {
                kvp.Value.LoadCompleted += dialplayers_LoadCompleted;
                kvp.Value.LoadAsync();
            }
        }
    }
}
