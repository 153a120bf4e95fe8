    /*
     * Types msg into the attached UI Text one character at a time after an initial delay, and
     * keeps the font size matched to the screen size. Awake caches the Text before Start launches
     * the typing coroutine, so TypeIn finds textComp already set. TypeOff erases the text in the
     * reverse order.
     */
    using UnityEngine;
    using System.Collections;
    using UnityEngine.UI;

    public class Digitador : MonoBehaviour
    {
       private Text textComp;
       public string msg = "mensagem";
       public float delayInicial = 2f;
       public float delayDigitacao = 0.01f;

            void Start()
        {
            StartCoroutine("TypeIn");
        }

            void Awake()
        {
              textComp = GetComponent<Text>();
        }

    private void FixedUpdate()
    {
        DiminuirFonte();
    }

    public IEnumerator TypeIn()
       {
           yield return new WaitForSeconds(delayInicial);
           // The loop runs msg.Length + 1 times, from the empty prefix to the full text, so "abc"
           // shows "", "a", "ab", "abc", delayDigitacao apart.
           for (int i = 0; i <= msg.Length; i++)
           {
               textComp.text = msg.Substring(0, i);
               yield return new WaitForSeconds(delayDigitacao);
           }
       }

               public IEnumerator TypeOff()
       {
           for (int i = msg.Length; i >= 0; i--)
           {
               textComp.text = msg.Substring(0, i);
               yield return new WaitForSeconds(delayDigitacao);
           }
       }

    private void DiminuirFonte()
    {
        // Either dimension at or below its threshold picks the small size, so 1024x600 gets 15 and
        // 1280x720 gets 19.
        if (Screen.width <= 800 || Screen.height <= 600)
        {
            textComp.fontSize = 15;
        }
        else
            textComp.fontSize = 19;
    }
       
    }
