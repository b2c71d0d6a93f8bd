/*
 * After 0.4 seconds resets ANIMA's two counters, sets ANIMA.Cargar and FADE.FadeIO to 0, then
 * after 0.2 more seconds loads scene "SD" and sets FADE.FadeIO to 1 and ANIMA.Atras false.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class autom : MonoBehaviour
{
    public autom()
    {
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.4f);
        ANIMA.DiamanteTempo = 0;
        ANIMA.CoinTempo = 0;
        ANIMA.Cargar = true;
        FADE.FadeIO = 0;
        yield return new WaitForSeconds(0.2f);
        Application.LoadLevel("SD");
        FADE.FadeIO = 1;
        ANIMA.Atras = false;
    }

    public virtual void Update()
    {
    }

  public virtual void Main()
  {
  }
}
