/*
 * Shows one two-option question and reports the player's pick to the object named "Nv5". Start
 * fills the labels and finds that object. Each answer button plays a sound and records its answer.
 * It then advances the manager's prefab index, adds to one of two tallies, counts a correct pick
 * and flags the next window before this one destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class JanelaNv5 : MonoBehaviour {

	public GameObject gerenciador;
	
	public string[] respostas;
	public string pergunta;
	public string respostaCorreta;
	
	public string respostaSelecionada;
	
	public Text[] textoPerguntas;
	public Text perguntaNaTela;
	
	public int pontuacaoEquivalente = 1;

	void Start() 
	{
		SetarRespostas();
		SetarPergunta();
		
		gerenciador = GameObject.Find("Nv5");
	}
	
	void VerificarResposta()
	{
		if (respostaSelecionada == respostaCorreta)
		{
			gerenciador.GetComponent<Nv5>().somaCorretas++;
		}
		else
		{
			print("Incorreta");
		}
	}
	
	void SetarRespostas()
	{
		for (int i=0; i < respostas.Length; i++)
		{
			// textoPerguntas needs at least as many labels as respostas has entries, or this loop
			// throws.
			textoPerguntas[i].text = respostas[i];
		}
	
	}
	
	public void PrimeiraResposta()
	{	
		// PlayClipAtPoint plays through a temporary source, so the sound continues after Destroy
		// removes this object.
		AudioSource.PlayClipAtPoint(audio.clip, transform.position);
		
		respostaSelecionada = respostas[0];
		
		gerenciador.GetComponent<Nv5>().indicePrefabs ++;
		
		gerenciador.GetComponent<Nv5>().somaHerbivoros ++;
		
		gerenciador.GetComponent<Nv5>().instanciarProxima = true;
		
		VerificarResposta();
		
		Destroy(this.gameObject);
	}
	
	public void SegundaResposta()
	{
		AudioSource.PlayClipAtPoint(audio.clip, transform.position);
		
		respostaSelecionada = respostas[1];
		VerificarResposta();
		
		gerenciador.GetComponent<Nv5>().indicePrefabs ++;
		
		gerenciador.GetComponent<Nv5>().somaCarnivoros ++;
		
		gerenciador.GetComponent<Nv5>().instanciarProxima = true;
		
		Destroy(this.gameObject);
	}

	
	public void SetarPergunta()
	{
		perguntaNaTela.text = pergunta;
	}
}
