/*
 * Plays clips SETre00 to SETre07, one method per clip and numbered from 00. Each method resets
 * this GameObject's AudioSource to pitch 1.0 and then calls PlayOneShot, so the clip overlaps
 * anything already sounding.
 */
using UnityEngine;

public class CSePlay2 : MonoBehaviour {
	public AudioClip SETre00;
	public AudioClip SETre01;
	public AudioClip SETre02;
	public AudioClip SETre03;
	public AudioClip SETre04;
	public AudioClip SETre05;
	public AudioClip SETre06;
	public AudioClip SETre07;


	private void SETre00Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre00);
	}
	
    private void SETre01Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre01);
	}

	 private void SETre02Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre02);
	}

    private void SETre03Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre03);
	}
	
    private void SETre04Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre04);
	}

	private void SETre05Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre05);
	}

    private void SETre06Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre06);
	}

    private void SETre07Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SETre07);
	}
}
