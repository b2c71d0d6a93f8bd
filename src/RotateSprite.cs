/*
 * Flips the sprite vertically in short bursts. Update starts rot every frame, but the st flag lets
 * only one run at a time flip the SpriteRenderer for 0.02 seconds and back; runs started meanwhile
 * end at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RotateSprite : MonoBehaviour
{
    public bool st;

    public RotateSprite()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        StartCoroutine(rot());
    }

    public virtual IEnumerator rot()
    {
        if (!this.st)
        {
            this.st = true;
            yield return new WaitForSeconds(0.02f);
            GetComponent<SpriteRenderer>().flipY = true;
            yield return new WaitForSeconds(0.02f);
            GetComponent<SpriteRenderer>().flipY = false;
            st = false;
        }
    }

  public virtual void Main()
  {
  }
}
