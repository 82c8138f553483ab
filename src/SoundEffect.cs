/*
 * Plays the race sounds through two AudioSources: short effects as overlapping one-shots on
 * effectSource, and the engine as a loop on motoSource. The sources and clips come from the
 * fields, so each one must be set before its method is called. Pause, replay and mute each act on
 * both sources together.
 */
using UnityEngine;

/// <summary>
/// Plays the race sounds: one-shot effects on effectSource, the engine loop on motoSource.
/// </summary>
public class SoundEffect : MonoBehaviour
{
	public AudioSource effectSource;
	public AudioSource motoSource;
	public AudioClip collision;
	public AudioClip gun;
	public AudioClip skillLaunchFire;
	public AudioClip skillPhantom;
	public AudioClip skillThunder;
	public AudioClip speSceneIO;
	public AudioClip tips;
	public AudioClip moto;

	public void Collision()
	{
		effectSource.PlayOneShot(collision);
	}

	public void Gun()
	{
		effectSource.PlayOneShot(gun);
	}

	public void SkillLaunchFire()
	{
		effectSource.PlayOneShot(skillLaunchFire);
	}

	public void SkillPhantom()
	{
		effectSource.PlayOneShot(skillPhantom);
	}

	public void SkillThunder()
	{
		effectSource.PlayOneShot(skillThunder);
	}

	public void SpeSceneIO()
	{
		effectSource.PlayOneShot(speSceneIO);
	}

	public void TipsSound()
	{
		effectSource.PlayOneShot(tips);
	}

	public void PlayMotoSound()
	{
		// The guard stops repeated calls from restarting the engine loop from its beginning.
		if (!motoSource.isPlaying)
		{
			motoSource.clip = moto;
			motoSource.loop = true;
			motoSource.Play();
		}
	}

	public void PauseSound()
	{
		effectSource.Pause();
		motoSource.Pause();
	}

	public void ReplaySound()
	{
		effectSource.Play();
		motoSource.Play();
	}

	public void SoundOff()
	{
		// A muted source keeps playing silently, so unmuting carries on from where the sound has
		// reached.
		effectSource.mute = true;
		motoSource.mute = true;
	}

	public void SoundON()
	{
		effectSource.mute = false;
		motoSource.mute = false;
	}
}
