/*
 * At start, enables the Animator after a random delay. desactiva switches the Animator off, waits
 * a random time, re-enables it, then waits once more.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LuzCambiaColor : MonoBehaviour
{
    private Animator anim;
    private float i;

    public virtual void Start()
    {
        anim = (Animator)GetComponent("Animator");
        StartCoroutine(activa());
    }

    public virtual IEnumerator activa()
    {
        // Range with int arguments returns 0 to 4, so each delay is a whole number of seconds.
        i = UnityEngine.Random.Range(0, 5);
        yield return new WaitForSeconds(i);
        anim.enabled = true;
    }

    public virtual void update()
    {
        StartCoroutine(desactiva());
    }

    public virtual IEnumerator desactiva()
    {
        anim.enabled = false;
        i = UnityEngine.Random.Range(0, 5);
        yield return new WaitForSeconds(i);
        anim.enabled = true;
        i = UnityEngine.Random.Range(0, 5);
        yield return new WaitForSeconds(i);
    }
}
