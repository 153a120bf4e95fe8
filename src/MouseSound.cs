/*
 * Plays the object's AudioSource whenever the mouse pointer enters the object's collider.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MouseSound : MonoBehaviour {
	
	void OnMouseEnter()
	{
		audio.Play();
	}
}
