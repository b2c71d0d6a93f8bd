/*
 * Moves this object forward along its own z axis at Velocidad units per second, then pins its
 * world z to -11. Movement stops while ANIMA.Muerte is true.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Persigue : MonoBehaviour
{
    public float Velocidad;
    private Animator anim;
    private GameObject Person;

    public virtual void Start()
    {
        anim = (Animator)GetComponent("Animator");
        Person = GameObject.Find("Player");
    }

    public virtual void Update()
    {
        if (ANIMA.Muerte == true) return;
        gameObject.transform.Translate(0f, 0f, Time.deltaTime * Velocidad);
        Vector3 position = gameObject.transform.position;
        // Pinning after Translate cancels any world z change that a rotated forward axis would
        // add.
        position.z = -11;
        gameObject.transform.position = position;
    }

    public virtual void OnTriggerStay(Collider other)
    {
    }
}
