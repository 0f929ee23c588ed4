/*
 * Keeps the sound and music toggles in sync with the Master Audio persistent volumes. Awake reads
 * a volume of exactly 0 as off, each toggle writes 1 or 0 back, and then the on/off images are
 * refreshed. The image refresh only runs when isHide is set.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class EasySetting : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the latest instance that woke.
	/// </summary>
	public static EasySetting _instance;
	public bool isHide; // start state the button is hide
	public GameObject musicOn; // music open image
	public GameObject musicOff;// music close image
	public GameObject soundOn;// sound open image
	public GameObject soundOff;// sound close image
	public RectTransform buttonShowState; // opend state rect
	public bool isActivate;// the button state

	public bool music =true;
	public bool sound = true;
	public void OpenSetting(){
		
	}
	// Use this for initialization
	 void Awake () {
		_instance = this;
		// Any non-zero stored volume, such as 0.5, leaves the flag on.
		if(PersistentAudioSettings.MixerVolume == 0){ // if the mixer volume is 0 it is no sound
			sound = false;
		}
		if(PersistentAudioSettings.MusicVolume == 0){ // if music volume params is 0 its is no music
			music = false;
		}
		FreashMusicImage();
		FreashSoundImage();
	}

	void FreashMusicImage(){
		if (isHide) { // if this button is hide
			if(musicOff)
				musicOff.gameObject.SetActive(!music); // hide music close image
			if(musicOn)
				musicOn.gameObject.SetActive(music); // show music open image
		}
	}
	void FreashSoundImage(){
		if (isHide) { // if this button is hide
			if(soundOff)
				soundOff.gameObject.SetActive(!sound); // hide  sound close image
			if(soundOn)
				soundOn.gameObject.SetActive(sound); // show sound open image
		}
	}

	public void OnSound (){
		sound = !sound;
		// Toggling writes full volume, so a stored partial volume such as 0.5 becomes 1 after an
		// off-then-on cycle.
		if (sound) { // set sound params is 1
			PersistentAudioSettings.MixerVolume = 1;
		} else {
			PersistentAudioSettings.MixerVolume = 0; // set sound param is 0
		}
		FreashSoundImage();
	}
	public void OnMusic (){
		music = !music; 
		if(music){ // set music params is 1
			PersistentAudioSettings.MusicVolume = 1;
		}else{
			PersistentAudioSettings.MusicVolume = 0; // set music param is 0
		}
		FreashMusicImage ();
	}


}
