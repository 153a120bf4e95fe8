using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs the frames of the scenes, shows the screen as text and passes the player's typed choices to the
/// buttons, as Unity does for the game.
/// </summary>
public static class Exemplo
{
    const float Quadro = 1 / 60f;
    static bool carregou;

    /// <summary>Plays from the scene cena, reading the player's lines from entrada until q or its end.</summary>
    public static int Jogar(string cena, TextReader entrada, TextWriter saida)
    {
        Host.Reset();
        Cenas.Registrar();
        if (!Host.Scenes.ContainsKey(cena))
        {
            saida.WriteLine($"Cena desconhecida: {cena}. Cenas: {string.Join(", ", Host.Scenes.Keys)}");
            return 1;
        }
        Host.Output = saida.WriteLine;
        Host.SceneLoading = nome =>
        {
            Tela(saida);
            saida.WriteLine("== " + nome);
            carregou = true;
        };
        Application.LoadLevel(cena);
        while (true)
        {
            List<(GameObject objeto, string classe, string metodo)> acoes = Acoes();
            if (acoes.Count == 0)
            {
                // A cut-scene: nothing to press until the scene changes.
                carregou = false;
                while (!carregou)
                {
                    Host.RunFrame(Quadro);
                }
                Passar(0.5f);
                continue;
            }
            Tela(saida);
            for (int i = 0; i < acoes.Count; i++)
            {
                saida.WriteLine($"{i + 1}) {acoes[i].classe}.{acoes[i].metodo}");
            }
            saida.Write("> ");
            string linha = entrada.ReadLine()?.Trim();
            if (linha == null || linha == "q")
            {
                return 0;
            }
            if (linha == "")
            {
                Passar(1f);
            }
            else if (int.TryParse(linha, out int n) && n >= 1 && n <= acoes.Count)
            {
                acoes[n - 1].objeto.SendMessage(acoes[n - 1].metodo);
                Passar(0.5f);
            }
        }
    }

    /// <summary>Runs that much time in frames; a scene that loads meanwhile gets half a second from its start.</summary>
    static void Passar(float segundos)
    {
        int quadros = (int)System.Math.Round(segundos / Quadro);
        while (quadros-- > 0)
        {
            carregou = false;
            Host.RunFrame(Quadro);
            if (carregou)
            {
                quadros = 30;
            }
        }
    }

    /// <summary>What a button can call: each live script's own public parameterless void methods, and its mouse events.</summary>
    static List<(GameObject, string, string)> Acoes() =>
        Host.LiveObjects.SelectMany(go => go.GetComponents<MonoBehaviour>().SelectMany(script =>
            script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(m => m.Name is "OnMouseDown" or "OnMouseEnter"
                    || (m.IsPublic && !m.IsSpecialName && m.ReturnType == typeof(void) && m.GetParameters().Length == 0))
                .OrderBy(m => m.MetadataToken)
                .Select(m => (go, script.GetType().Name, m.Name)))).ToList();

    static void Tela(TextWriter saida)
    {
        foreach (GameObject go in Host.LiveObjects)
        {
            foreach (Text texto in go.GetComponents<Text>())
            {
                saida.WriteLine($"  \"{texto.text}\"");
            }
            foreach (SpriteRenderer imagem in go.GetComponents<SpriteRenderer>())
            {
                saida.WriteLine($"  [{imagem.sprite?.name}]");
            }
        }
    }
}
