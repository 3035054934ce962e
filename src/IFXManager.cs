/*
 * Audio front end over an FXView and a MusicView, playing music and effects by AudioClip or by
 * source name.
 */
using UnityEngine;

namespace CoreNS
{
	public interface IFXManager {
		void SetFX (FXView _fx);
		void SetMusicView (MusicView musicView);
		void PlayMusic (AudioClip audioClip,float volume = 1.0f,bool stopOnNewScene = true);
		void AttenuateMusicVolume ();
		void RestoreMusicVolume ();
		/// <summary>
		/// The defaults are volume 1.0, unique true, loop false and time 0; the string overload
		/// takes a source name instead of a clip.
		/// </summary>
		void Play(AudioClip audioClip,float volume = 1.0f,bool unique = true,bool loop = false,float time = 0.0f);
		void Play(string sourceName,float volume = 1.0f,bool unique = true,bool loop = false,float time = 0.0f);
		void Stop(string sourceName);
		void Stop(AudioClip audioClip);
		void UpdateVolume (string sourceName,float volume = 1.0f);
	}
}
