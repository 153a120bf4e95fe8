/*
 * Menu actions: one starts the game by loading the Inicio scene, one shows or hides the info
 * panel, and one plays the required AudioSource.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Main : MonoBehaviour {
	private AudioClip somClique;
	private AudioClip somMouseOver;
    public GameObject info;
    public bool infoAtivo;
    
    public void IniciarGame()
    {
        Application.LoadLevel("Inicio");
    }

    public void AbrirInfo()
    {
        info.SetActive(!info.activeSelf);
        // The flag flips separately from the panel, so it matches info.activeSelf only if both
        // start in agreement.
        infoAtivo = !infoAtivo;
    }

    
    public void TocarSom()
	{
		audio.Play();
	}
}
