/*
 * Shows one question for a GerenciadorLevel1 stage. When a button is pressed it counts a correct
 * answer on that manager, tells the manager to spawn the next window and destroys itself. It
 * leaves indicePrefabs alone, because that manager advances its own index when it spawns.
 */
using UnityEngine;
using UnityEngine.UI;

//Anexado ao script janela carnivoro e herbivoro
public class JanelaLevel1 : MonoBehaviour
{
    public GameObject gerenciador;

        public string[] respostas;
        public string pergunta;
        public string respostaCorreta;
        public string respostaSelecionada;



        public Text[] textoPerguntas;
        public Text perguntaNaTela;

    public int pontuacaoEquivalente = 1;

    // Use this for initialization
    void Start()
    {

        SetarRespostas();
        SetarPergunta();
        // GameObject.Find sees only active objects, so an active object named Gerenciador carrying
        // GerenciadorLevel1 must exist when this window starts.
        gerenciador = GameObject.Find("Gerenciador");
    }

    void VerificarResposta()
    {
        // Only correctness is scored here; there are no diet tallies, and the manager's
        // somaCorretas > 1 test decides whether the stage advances.
        if (respostaSelecionada == respostaCorreta)
        {
        gerenciador.GetComponent<GerenciadorLevel1>().somaCorretas++; 
        // Destroy takes effect at the end of the frame, so the caller's next lines, which raise
        // instanciarProxima, still run.
        Destroy(gameObject);
        print("Correta");

        }
        else
        {
            print("Incorreta");
            Destroy(gameObject);
        }
    }

    void SetarRespostas()
    {
        for (int i = 0; i < respostas.Length; i++)
        {
            textoPerguntas[i].text = respostas[i];
        }
    }
    public void PrimeiraResposta()
    {
        respostaSelecionada = respostas[0];
        VerificarResposta();
        gerenciador.GetComponent<GerenciadorLevel1>().instanciarProxima = true;
        Destroy(gameObject);
    }
    public void SegundaResposta()
    {
        respostaSelecionada = respostas[1];
        VerificarResposta();
        gerenciador.GetComponent<GerenciadorLevel1>().instanciarProxima = true;
        Destroy(gameObject);


    }

    public void SetarPergunta()
    {
        perguntaNaTela.text = pergunta;

    }
}
