/*
 * Plays two groups of clips, SEMns01 to 05 and SESzk03 to 14, with one method per clip. Each
 * method sets this GameObject's AudioSource to pitch 1.0 and then calls PlayOneShot, so clips
 * overlap rather than cut each other off.
 */
using UnityEngine;

public class CSePlay1 : MonoBehaviour {
	public AudioClip SEMns01;
	public AudioClip SEMns02;
	public AudioClip SEMns03;
	public AudioClip SEMns04;
	public AudioClip SEMns05;

	/// <summary>
	/// This group starts at 03; each SESzk method plays the field that carries its own number.
	/// </summary>
	public AudioClip SESzk03;
	public AudioClip SESzk04;
	public AudioClip SESzk05;
	public AudioClip SESzk06;
	public AudioClip SESzk07;
	public AudioClip SESzk08;
	public AudioClip SESzk09;
	public AudioClip SESzk10;
	public AudioClip SESzk11;
	public AudioClip SESzk12;
	public AudioClip SESzk13;
	public AudioClip SESzk14;


	private void SEMns01Play( ) {
		// Pitch belongs to the shared source rather than to the clip, so it is reset before each
		// shot instead of relying on its current value.
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEMns01);
	}
	
    private void SEMns02Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEMns02);
	}

	 private void SEMns03Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEMns03);
	}

    private void SEMns04Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEMns04);
	}
	
    private void SEMns05Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEMns05);
	}

	 private void SESzk03Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk03);
	}

	 private void SESzk04Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk04);
	}
	
    private void SESzk05Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk05);
	}

	 private void SESzk06Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk06);
	}

	 private void SESzk07Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk07);
	}
	
    private void SESzk08Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk08);
	}

	 private void SESzk09Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk09);
	}

	 private void SESzk10Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk10);
	}	

	private void SESzk11Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk11);
	}

    private void SESzk12Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk12);
	}

    private void SESzk13Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk13);
	}

    private void SESzk14Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SESzk14);
	}
}
