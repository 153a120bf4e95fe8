/*
 * Reads the saved "Nivel" value at start and, every frame, shows the sprite from imagens whose
 * index equals that level.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	
	public Gerenciador prefabPergunta;
	
	public Sprite[] imagens;
	
	public GameObject imagemAtual;
	
	public float velocidade;
	
	public float nivel;
	
	public string tipo;
	
	// Use this for initialization
	void Start () {
		
		// PlayerPrefs.GetInt returns 0 when no "Nivel" key exists, so the first sprite shows then.
		nivel = PlayerPrefs.GetInt("Nivel");
	}
	
	// Update is called once per frame
	void Update () {
		AtualizarImagem();
	}
	
	
	void AtualizarImagem()
	{
		// Levels 0 to 5 map straight to imagens[0] through imagens[5], so imagens needs six
		// entries; any other value leaves the sprite unchanged.
		if (nivel == 0)
		{
			imagemAtual.GetComponent<SpriteRenderer>().sprite = imagens[0];
		}
		
		if (nivel == 1)
		{
			imagemAtual.GetComponent<SpriteRenderer>().sprite = imagens[1];
		}
		
		if (nivel == 2)
		{
			imagemAtual.GetComponent<SpriteRenderer>().sprite = imagens[2];
		}
		
		if (nivel == 3)
		{
			imagemAtual.GetComponent<SpriteRenderer>().sprite = imagens[3];
		}
			
		if (nivel == 4)
		{
			imagemAtual.GetComponent<SpriteRenderer>().sprite = imagens[4];
		}
	
		if (nivel == 5)
		{
			imagemAtual.GetComponent<SpriteRenderer>().sprite = imagens[5];
		}
	}
}
