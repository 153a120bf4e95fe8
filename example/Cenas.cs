/*
 * Builds every scene of the game in code and registers each builder in Host.Scenes under the name
 * that Application.LoadLevel takes. Registrar must run after Host.Reset, because Reset clears that
 * registry. Each builder only creates objects. Live ones get their Start on the next
 * Host.RunFrame. Question windows are made with Host.Prefab, so they are not live until
 * Instantiate copies them. Janelas and Janela build every window the same way, so each window
 * script gets its question, its answer texts and its right answer through the same fields.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes that the scripts load by name, made in code with blank placeholder content; the right
/// answer of every question window is its first, "Resposta A".
/// </summary>
public static class Cenas
{
    static readonly string[] Dietas = { "Carnivoro", "Herbivoro", "Onivoro" };

    public static void Registrar()
    {
        Host.Scenes["Main"] = CenaMain;
        // Inicio gets three windows, "JanelaInicio 1" to "JanelaInicio 3".
        Host.Scenes["Inicio"] = () => new GameObject("Inicio").AddComponent<Inicio>().prefabs = Janelas<JanelaInicio>(3);
        Host.Scenes["Nv1"] = () => Nivel<Nv1, JanelaNv1>();
        Host.Scenes["Nv2"] = () => Nivel<Nv2, JanelaNv2>();
        Host.Scenes["Nv3"] = () => Nivel<Nv3, JanelaNv3>();
        Host.Scenes["Nv4"] = () => Nivel<Nv4, JanelaNv4>();
        Host.Scenes["Nv5"] = () => Nivel<Nv5, JanelaNv5>();
        Host.Scenes["CutScene_1"] = () => CutScene<CutScene_1>("CutScene_1");
        Host.Scenes["CutScene_2"] = () => CutScene<CutScene_2>("CutScene_2");
        Host.Scenes["CutScene_3"] = () => CutScene<CutScene_3>("CutScene_3");
        Host.Scenes["CutScene_4_5"] = () => CutScene<CutScene_4_5>("CutScene_4_5");
        Host.Scenes["CutScene_5_Full"] = () => CutScene<CutScene_5_Full>("CutScene_5_Full");
        Host.Scenes["CutScene_5"] = () => CutScene<CutScene_4>("CutScene_5");
        Host.Scenes["Extinto"] = () => CutScene<Extinto>("Extinto");
        // This adds twelve names, one per diet and prefix, such as "Lv3 - Herbivoro". They all
        // share CenaDieta, which is not told the name. Host sets Application.loadedLevelName
        // before it calls the builder, so the scripts can still read the name.
        foreach (string dieta in Dietas)
        {
            foreach (string nivel in new[] { "", "Lv2 - ", "Lv3 - ", "Lv4 - " })
            {
                Host.Scenes[nivel + dieta] = CenaDieta;
            }
        }
        Host.Scenes["Gerenciador"] = CenaGerenciador;
    }

    static void CenaMain()
    {
        Main main = new GameObject("Main").AddComponent<Main>();
        // Fields set after AddComponent are in place by Start on the first frame but not during
        // Awake, because AddComponent calls Awake at once.
        main.info = new GameObject("Info");
        main.info.AddComponent<Text>().text = "Informações";
        // Host.LiveObjects skips inactive objects, so the "Informações" text stays off the printed
        // screen until something activates Info.
        main.info.SetActive(false);
        new GameObject("Jogar").AddComponent<MouseSound>();
        GameObject fundo = new GameObject("Fundo");
        // The Renderer is added before Parallax so that it already exists when Parallax's Awake
        // runs inside AddComponent.
        fundo.AddComponent<Renderer>();
        Parallax parallax = fundo.AddComponent<Parallax>();
        parallax.velocidade = 1;
        parallax.ativarParallax = true;
    }

    static void Nivel<TNivel, TJanela>() where TNivel : Component, new() where TJanela : Component, new()
    {
        // The dynamic binding is needed because the constraint only promises a Component, while
        // prefabs is a field of each level type. A level type without that field fails at runtime
        // when its scene loads.
        dynamic nivel = new GameObject(typeof(TNivel).Name).AddComponent<TNivel>();
        nivel.prefabs = Janelas<TJanela>(4);
        Player player = new GameObject("Player").AddComponent<Player>();
        // The order follows PlayerPrefs "Nivel": the tests expect imagens[Nivel] on screen, so
        // Nivel 0 shows "[Herbivoro]".
        player.imagens = new[] { "Herbivoro", "Carnivoro", "Onivoro", "Imagem 3", "Imagem 4", "Imagem 5" }
            .Select(nome => new Sprite { name = nome }).ToArray();
        player.imagemAtual = new GameObject("ImagemPlayer");
        player.imagemAtual.AddComponent<SpriteRenderer>();
        new GameObject("Fundo").AddComponent<MoveBackground>();
    }

    static void CutScene<T>(string cena) where T : Component, new()
    {
        new GameObject(typeof(T).Name).AddComponent<T>();
        GameObject texto = new GameObject("Texto");
        texto.AddComponent<Text>();
        // For example, CutScene_2 gets the message "Mensagem de CutScene_2".
        texto.AddComponent<Digitador>().msg = "Mensagem de " + cena;
    }

    static void CenaDieta()
    {
        new GameObject("Gerenciador").AddComponent<GerenciadorLevel1>().prefabs = Janelas<JanelaLevel1>(3);
        // By Janela's rule, the pause menu's "right" answer is "Reiniciar", its first.
        new GameObject("BotaoSair").AddComponent<BotaoSair>().prefabMenuPause = Janela<VoltarOuReiniciar>("MenuPause", "Pausa", "Reiniciar", "Voltar");
        new GameObject("TimeLine").AddComponent<TimeLinePerguntas>();
    }

    static void CenaGerenciador()
    {
        GameObject gerenciador = new GameObject("Gerenciador");
        gerenciador.AddComponent<Gerenciador>().prefabs = new Transform[0];
        // Gerenciador gets an empty window list. Only GerenciadorInicio gets the three
        // JanelaPergunta windows.
        gerenciador.AddComponent<GerenciadorInicio>().prefabs = Janelas<JanelaPergunta>(3);
        // The panel is a prefab, so its Text appears only on the copies that Pergunta makes, named
        // "Painel(Clone)".
        GameObject painel = Host.Prefab("Painel");
        painel.AddComponent<Text>().text = "Painel";
        new GameObject("Pergunta").AddComponent<Pergunta>().obj = painel.transform;
    }

    /// <summary>
    /// With quantas 4 and JanelaNv1, this gives the windows "JanelaNv1 1" to "JanelaNv1 4", with
    /// the questions "Pergunta 1" to "Pergunta 4". Each one offers "Resposta A" and "Resposta B".
    /// </summary>
    static Transform[] Janelas<T>(int quantas) where T : Component, new() =>
        Enumerable.Range(1, quantas).Select(i => Janela<T>(typeof(T).Name + " " + i, "Pergunta " + i, "Resposta A", "Resposta B")).ToArray();

    /// <summary>A question window prefab: its script, the question's Text, a Text per answer, and what the script requires.</summary>
    static Transform Janela<T>(string nome, string pergunta, params string[] respostas) where T : Component, new()
    {
        GameObject prefab = Host.Prefab(nome);
        dynamic janela = prefab.AddComponent<T>();
        janela.pergunta = pergunta;
        janela.respostas = respostas;
        // respostas must hold at least one answer, or indexing it throws.
        janela.respostaCorreta = respostas[0];
        // The question's Text is added before the answers' Texts. GetComponents keeps the order in
        // which components were added, so the screen lists the question first.
        janela.perguntaNaTela = prefab.AddComponent<Text>();
        // Each answer gets its own Text, in the same order as respostas.
        janela.textoPerguntas = respostas.Select(resposta => prefab.AddComponent<Text>()).ToArray();
        return prefab.transform;
    }
}
