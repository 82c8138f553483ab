/*
 * Drives background music and the sound-effect switch from a saved sound setting. Start reads the
 * setting and silences everything at once when it is off. When it is on, Update waits until more
 * than 3 seconds have passed and then enables sound a single time. Enabling turns the
 * AudioListener on and either starts a random looping clip or resumes the current one, and in
 * gameplay mode it also tells ComponentFactory.soundEffect to follow.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AudioManger : MonoBehaviour {

	public AudioClip[] audio;
	public AudioListener listener;
	public AudioSource bgmSource;
	private bool status;
	private float startTime;
	private bool isFirst=true;

	void Awake() {
	}
	
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		status = GameStatus.GetSoundStatus();
		if (!status) {
			SoundDisable();
		}
	}	
	
	// Update is called once per frame
	void Update () {
		// isFirst limits this to one frame; e.g. with startTime 0.5 it fires on the first frame
		// after time 3.5, and never again even if the setting changes later.
		if ((Time.time - startTime) > 3 && isFirst) {
			if (status) {
				SoundEnabled();
			}
			isFirst = false;
		}
	}

	private void ChangeStatus() {
		status = !status;
		if (status) {
			SoundEnabled();
		} else {
			SoundDisable();
		}

		GameStatus.SetSoundStatus (status);
	}

	/**
	 * 播放BGM
	 * argument[bool isLoop] 是否循环
	 */
	private void PlayMusic(bool isLoop) {
		if(audio.Length>0){
			bgmSource.audio.clip = audio[ Random.Range(0, audio.Length) ];
			bgmSource.loop=isLoop;
			bgmSource.Play();
		}
	}

/**
 *游戏暂停调用
 */
	void GamePause() {
		if (status) {
			MusicPause();
		}
    }
/**
  *游戏重新开始调用
  */
	void GameReplay() {
		if (status) {
			MusicReplay();
		}
    }

/**
 * 音效暂停调用
 */
	void MusicPause() {
		if(Config.currentMode == SceneMode.GamePlayMode)
			ComponentFactory.soundEffect.PauseSound();
	}
/**
 * 音效重新开始调用
 */
	void MusicReplay() {
		if(!bgmSource.isPlaying) 
			bgmSource.Play();

		if(Config.currentMode == SceneMode.GamePlayMode)
			ComponentFactory.soundEffect.ReplaySound();
	}

/**
 * 关闭声音
 */
	void SoundDisable() {
		listener.enabled = false;
		bgmSource.Stop();

		if(Config.currentMode == SceneMode.GamePlayMode)
			ComponentFactory.soundEffect.SoundOff();
	}

/**
 * 打开声音
 */
	void SoundEnabled() {
		listener.enabled = true;
		if(bgmSource.clip==null){
			PlayMusic(true);
		}else{
			MusicReplay();
		}

		if(Config.currentMode == SceneMode.GamePlayMode)
		   ComponentFactory.soundEffect.SoundON();
	}
}
