/*
 * Optionally delays its Animator by a random 0 to 4 whole seconds at start. Every frame it forces
 * the renderer's material alpha to COL.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Parapdeo : MonoBehaviour
{
    public float COL = 1;
    private Animator anim;
    private int RND;
    public bool RNDAction;

    public virtual IEnumerator Start()
    {
        if (RNDAction)
        {
            anim = (Animator)GetComponent("Animator");
            anim.enabled = false;
            RND = UnityEngine.Random.Range(0, 5);
            yield return new WaitForSeconds(RND);
            anim.enabled = true;
        }
    }

    public virtual void Update()
    {
        // Color is a struct, so it is read, changed and written back as a whole.
        Color color = gameObject.GetComponent<Renderer>().material.color;
        color.a = COL;
        gameObject.GetComponent<Renderer>().material.color = color;
    }
}
