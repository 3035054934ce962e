using UnityEngine; 
using strange.extensions.mediation.impl;

namespace CoreNS 
{
    /// <summary>
    /// In the Scene. add this game component (not Mediator) to play a music
    /// 
    ///IMPORTANT: 
    ///	Using Mediator generate a problem when you call Play from another Scene.
    /// </summary>
    public class FXView :  EventView
    {
        #region dependencies
        
        [Inject]
        public IFXManager fxManager { get; set; }

        #endregion

        public void Init()
        {
            this.fxManager.SetFX(this);
        }

        /// <summary>
        /// Plays on a free AudioSource of this object, adding one when all are busy.
        /// </summary>
        public void Play(AudioClip clip, float volume, bool unique, bool loop, float time)
        {
            /// Note: Is important that always exists at least on AudioSource component defined as default in the prefab 
            /// If doesn't exists at least one source defined in the prefab to be played, the AddComponent crash the app.

           var sources                    = this.gameObject.GetComponents<AudioSource>();

            // Unique
            if (unique)
            {
                // With unique set, a clip already playing is not started again; comparison is by
                // name.
                foreach (var audioSource in sources)
                {
                    if (audioSource.isPlaying && audioSource.clip.name == clip.name)
                    {                                                                        
                        return;
                    }
                }
            }

            // Reuse a source that is not playing
            foreach (var audioSource in sources)
            {
                if (!audioSource.isPlaying)
                {
                    // store the sound info.
                    audioSource.clip        = clip;
                    audioSource.volume      = volume;
                    
                    // Seeking is applied after Play; tiny values count as the start.
                    if (time > 0.001f)
                    {
                        audioSource.Play();
                        audioSource.time = time;
                    }
                    else
                    {
						audioSource.time 	= 0f;
                        audioSource.Play();
                    }

                    // Loop is set after Play starts, on every path.
                    audioSource.loop        = loop; 
                    
                    return ;
                }
            }

            // Adding a new AudioSource
            var newSource            			= this.gameObject.AddComponent<AudioSource>();
            
            // store the sound info.
            newSource.clip           			= clip;
            newSource.volume         			= volume;

			if (time > 0.001f) 
			{
	            newSource.Play();
				newSource.time            	= time; // seek game time
			} 
			else 
			{
				newSource.Play();
			}

            newSource.loop                      = loop;
        }

        public void Stop(AudioClip clip)
        {
            var sources = this.gameObject.GetComponents<AudioSource>();

            foreach (var audioSource in sources)
            {
                if (audioSource.isPlaying && audioSource.clip.name == clip.name)
                {
                    audioSource.Stop();
                }
            }
        }

        public void UpdateVolume(AudioClip clip, float volume = 1f)
        {
            var sources = this.gameObject.GetComponents<AudioSource>();

            foreach (var audioSource in sources)
            {
                if (audioSource.isPlaying && audioSource.clip.name == clip.name)
                {
                    audioSource.volume = volume;
                }
            }
        }

        /// <summary>
        /// Stops all currently playing sounds.
        /// </summary>
        public void StopAllSounds()
        {
            var sources = this.gameObject.GetComponents<AudioSource>();
            foreach (var audioSource in sources)
            {
                if (audioSource.isPlaying) 
				{
					audioSource.Stop();	
				}
            }
        }
    }
}
