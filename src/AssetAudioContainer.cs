using System.Collections.Generic;
using UnityEngine;

 /// <summary>
 /// Holds the audio clip lists assigned to this component.
 /// </summary>
 public class AssetAudioContainer: MonoBehaviour
{

    // The list used to reference the sound fx.
    public List<AudioClip> wins;
    public List<AudioClip> spins;
    public List<AudioClip> music;

}
