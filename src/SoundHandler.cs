/*
 * Plays named clips as one-shot sounds through the AudioSource on the camera tagged MainCamera, so
 * that camera must exist and carry an AudioSource.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

	public AudioClip buttonSound;
	public AudioClip deathSound;
	public AudioClip enemyFireSound;
	public AudioClip enemyDeathSound;
	public AudioClip personHelpSound;
	public AudioClip typeWriter;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void PlayButtonSound()
	{
		// PlayOneShot overlaps with sounds already playing instead of replacing them.
		Camera.main.audio.PlayOneShot(buttonSound);
	}
	public void PlayDeathSound()
	{
		
		Camera.main.audio.PlayOneShot(deathSound);
	}
	public void PlayEnemyFireSound()
	{
	Camera.main.audio.PlayOneShot(enemyFireSound);
	}
	public void PlayTypeWriterSound()
	{
		Camera.main.audio.PlayOneShot(typeWriter);
	}
	public void PlayEnemyDeathSound()
	{
		
		Camera.main.audio.PlayOneShot(enemyDeathSound);
	}
	public void PlayHelpSound()
	{
		
		Camera.main.audio.PlayOneShot(personHelpSound);
	}
}
