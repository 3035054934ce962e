/*
 * Plays slot music and effects through FxManager, using clips from an AssetAudioContainer.
 * Initialize must run first, and it starts the current main song. Until then, every play and stop
 * method returns without sound. Main songs and spin sounds each cycle through their lists and wrap
 * back to the start.
 */
using UnityEngine;

namespace CoreNS
{
    public class SlotsSoundManager
    {
        AssetAudioContainer audioContainer;
        bool isInitialized = false;
        /// <summary>
        /// -1 means no spin sound has played yet, so the first PlayNextSpin plays clip 0 and
        /// StopSpin has nothing to stop.
        /// </summary>
        private int currentSpinIndex = -1;
        public int currentMainSongIndex = 0;
        float mainSongVolume = 0.2f;

        [Inject]
        public IFXManager FxManager { get; set; }

        public void Initialize(AssetAudioContainer audioContainer)
        {
            this.audioContainer = audioContainer;

            isInitialized = true;

            PlayMainSong(0.2f);
        }

        public void PlayMainSong(float volume = 0.2f)
        {
            if (!isInitialized)
                return;

            mainSongVolume = volume;

            FxManager.PlayMusic(audioContainer.music[currentMainSongIndex], mainSongVolume, true);
        }

        public void PlayNextMainSong(float volume = 0.2f)
        {
            if (!isInitialized)
                return;

            mainSongVolume = volume;

            currentMainSongIndex++;
            // With three songs the index goes 0, 1, 2, then back to 0.
            if (currentMainSongIndex >= audioContainer.music.Count)
                currentMainSongIndex = 0;

            FxManager.PlayMusic(audioContainer.music[currentMainSongIndex], mainSongVolume, true);
        }

        public void PlayNextSpin()
        {
            if (!isInitialized)
                return;

            currentSpinIndex++;
            if (currentSpinIndex >= audioContainer.spins.Count)
                currentSpinIndex = 0;

            AudioClip spinSound = audioContainer.spins[currentSpinIndex];

            FxManager.Play(spinSound, 0.5f, false, true, 0f);
        }

        public void AttenuateMusicVolume()
        {
            FxManager.AttenuateMusicVolume();
        }

        public void RestoreMusicVolume()
        {
            FxManager.RestoreMusicVolume();
        }

        public void StopSpin()
        {
            if (!isInitialized || currentSpinIndex < 0)
                return;

            // Stops the clip last chosen by PlayNextSpin.
            AudioClip spinSound = audioContainer.spins[currentSpinIndex];

            FxManager.Stop(spinSound);
        }

        public void PlayWin(int winIndex)
        {
            if (!isInitialized)
                return;

            // A win index past the end of the list plays nothing.
            if (winIndex >= audioContainer.wins.Count)
                return;

            AudioClip winSound = audioContainer.wins[winIndex];

            FxManager.Play(winSound, 1f, true, false, 0f);
        }

    }
}
