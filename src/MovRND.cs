/*
 * When RNDAction is set, the Animator is held off for a random 0 to 4 whole seconds at start, then
 * enabled. Otherwise the Animator is left untouched.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MovRND : MonoBehaviour
{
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
}
