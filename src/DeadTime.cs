/*
 * Schedules its game object's destruction deadTime seconds after Awake.
 */
using UnityEngine;

public class DeadTime : MonoBehaviour
{
	public float	deadTime;


	public void Awake()
	{
		Destroy( gameObject, deadTime );
	}
}
