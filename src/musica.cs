/*
 * Starts this object's audio two seconds after it loads and keeps it playing across scene changes;
 * the static Sonando flag lets only the first instance play.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class musica : MonoBehaviour
{
    [System.NonSerialized]
    public static bool Sonando = false;

    public musica()
    {
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        if (!musica.Sonando)
        {
            musica.Sonando = true;
            GetComponent<AudioSource>().Play();
            // Keeps the GameObject, and its AudioSource, alive when another scene is loaded.
            Object.DontDestroyOnLoad(gameObject);
        }
    }

    public virtual void Update()
    {
    }

  public virtual void Main()
  {
  }
}
