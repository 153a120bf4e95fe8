/*
 * Shows a two-option prompt: the first choice returns to the "Inicio" scene, and the second steps
 * back one level along the current diet path. Start fills the answer labels and question text,
 * finds the "Gerenciador" object and may shrink the question font. Stepping back runs three checks
 * of the loaded scene name, each mapping one level's scenes to their predecessors.
 */
using UnityEngine;
using UnityEngine.UI;

public class VoltarOuReiniciar : MonoBehaviour {

	public GameObject gerenciador;
	
	public string[] respostas;
	public string pergunta;
	public string respostaCorreta;
	
	public string respostaSelecionada;
	
	public Text[] textoPerguntas;
	public Text perguntaNaTela;
	
	public string opcaoEscolhida;
	

	void Start () 
	{
		SetarRespostas();
		SetarPergunta();
		
		gerenciador = GameObject.Find("Gerenciador");
		
		ReduzirTamanhoLetraPergunta();

	}
	
	void ReduzirTamanhoLetraPergunta()
	{
		// If either of the first two answers is longer than 10 characters, the question text drops
		// to font size 9; respostas needs at least two entries here.
		if (respostas[0].Length > 10)
		{
			perguntaNaTela.fontSize = 9;
		}
		
		if (respostas[1].Length > 10)
		{
			perguntaNaTela.fontSize = 9;
		}
	}
	
	void SetarRespostas()
	{
		for (int i=0; i < respostas.Length; i++)
		{
			textoPerguntas[i].text = respostas[i];
		}
	
	}
	
	public void PrimeiraResposta()
	{
		Application.LoadLevel("Inicio");
		
	}
	
	/// <summary>
	/// Each of the three methods compares against its own set of scene names, e.g. from "Lv3 -
	/// Onivoro" only AnteriorLv3 matches and loads "Lv2 - Onivoro".
	/// </summary>
	public void SegundaResposta()
	{
		// Adição de Linha para suprir o problema de voltar:
		
		AnteriorLv2();
		AnteriorLv3();
		AnteriorLv4();
		
	}

	
	public void SetarPergunta()
	{
		perguntaNaTela.text = pergunta;
	}
	
	void AnteriorLv2()
	{
		// Level 2 steps back to the plain diet scene, e.g. "Lv2 - Carnivoro" goes to "Carnivoro".
		if (Application.loadedLevelName == "Lv2 - Carnivoro")
		{
			Application.LoadLevel("Carnivoro");
		}
		else if (Application.loadedLevelName == "Lv2 - Herbivoro")
		{
			Application.LoadLevel("Herbivoro");
		}
		else if (Application.loadedLevelName == "Lv2 - Onivoro")
		{
			Application.LoadLevel("Onivoro");
		}
	}
	
	void AnteriorLv3()
	{
		if (Application.loadedLevelName == "Lv3 - Carnivoro")
		{
			Application.LoadLevel("Lv2 - Carnivoro");
		}
		else if (Application.loadedLevelName == "Lv3 - Herbivoro")
		{
			Application.LoadLevel("Lv2 - Herbivoro");
		}
		else if (Application.loadedLevelName == "Lv3 - Onivoro")
		{
			Application.LoadLevel("Lv2 - Onivoro");
		}
	}
	
	void AnteriorLv4()
	{
		if (Application.loadedLevelName == "Lv4 - Carnivoro")
		{
			Application.LoadLevel("Lv3 - Carnivoro");
		}
		else if (Application.loadedLevelName == "Lv4 - Herbivoro")
		{
			Application.LoadLevel("Lv3 - Herbivoro");
		}
		else if (Application.loadedLevelName == "Lv4 - Onivoro")
		{
			Application.LoadLevel("Lv3 - Onivoro");
		}
	}
	
}
