/*
 * Plays sound effects through the AudioSource on the same GameObject, one parameterless method per
 * public clip field. Every method first sets the pitch back to 1.0, so the clip plays at normal
 * pitch whatever pitch the shared source held before. PlayOneShot layers each clip over any sound
 * the source is already playing instead of stopping it.
 */
using UnityEngine;

public class CSePlay : MonoBehaviour {
	/// <summary>
	/// The clips are public, so they can be assigned in the Unity Inspector. Each method plays the
	/// field with the same suffix.
	/// </summary>
	public AudioClip SE01;
	public AudioClip SE02;
	public AudioClip SE03;
	public AudioClip SE04;
	public AudioClip SE05;
	public AudioClip SE06;
	public AudioClip SE07;
	public AudioClip SE08;
	public AudioClip SE09;
	public AudioClip SE10;
	/// <summary>
	/// Numbering jumps from SE10 to SE21 and from SE21 to SE26; a method exists only for each
	/// declared field.
	/// </summary>
	public AudioClip SE21;
	public AudioClip SE26;
	public AudioClip SE27;
	public AudioClip SE28;
	public AudioClip SE29;
	public AudioClip SEf1;
	public AudioClip SEf2;
	public AudioClip SEf3;
	public AudioClip SEf4;
	public AudioClip SEf5;
	public AudioClip SEf6;


	private void SE01Play( ) {
		// GetComponent runs on every call, so an AudioSource must be attached to this GameObject
		// whenever a method is used; without one the lookup returns null and the call throws.
		GetComponent<AudioSource>().pitch = 1.0f;
		// The clip is passed straight through, so this field must be set before the method runs.
		GetComponent<AudioSource>().PlayOneShot(SE01);
	}
	
    private void SE02Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE02);
	}

	 private void SE03Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE03);
	}

    private void SE04Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE04);
	}
	
    private void SE05Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE05);
	}

	 private void SE06Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE06);
	}
	
    private void SE07Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE07);
	}

	 private void SE08Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE08);
	}
	
    private void SE09Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE09);
	}

	 private void SE10Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE10);
	}	

    private void SE21Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE21);
	}

    private void SE26Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE26);
	}

    private void SE27Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE27);
	}

    private void SE28Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE28);
	}

    private void SE29Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SE29);
	}

	 private void SEf1Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEf1);
	}

	 private void SEf2Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEf2);
	}

	 private void SEf3Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEf3);
	}
	
    private void SEf4Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEf4);
	}

	 private void SEf5Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEf5);
	}

    private void SEf6Play( ) {
		GetComponent<AudioSource>().pitch = 1.0f;
		GetComponent<AudioSource>().PlayOneShot(SEf6);
	}
}
