/*
 * Keeps the screen from sleeping and enables this object's Animator after about 1.2 seconds of
 * waits. Separately, once LOAD is set from outside, the carga coroutine activates Carg and loads
 * the scene named in Escene, so the scene switch is driven only through that flag.
 */
using UnityEngine;
using System.Collections;
using System.IO;

[System.Serializable]
public class Load : MonoBehaviour
{
  public bool LOAD;

  public string Escene;

  public GameObject Carg;

  [System.NonSerialized]
  public static int Ancho = 0;

  [System.NonSerialized]
  public static int Alto = 0;

  private string Ruta;

  public Load()
  {
  }

  public virtual IEnumerator Start()
    {
        // -1 is Unity's SleepTimeout.NeverSleep value, so the device screen stays on while this
        // scene runs.
        Screen.sleepTimeout = -1;
        yield return new WaitForSeconds(1);
        Ruta = Path.Combine(Application.persistentDataPath, "sth/");
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);
        GetComponent<Animator>().enabled = true;
    }

    public virtual void Update()
    {
        // Each frame that LOAD stays true starts another carga run, and every run waits about 1.1
        // seconds before acting.
        if (LOAD)
            StartCoroutine(carga());
    }

    public virtual IEnumerator carga()
    {
        yield return new WaitForSeconds(1);
        yield return new WaitForSeconds(0.1f);
        Carg.SetActive(true);
        Application.LoadLevel(Escene);
    }

  public virtual void Main()
  {
  }
}
