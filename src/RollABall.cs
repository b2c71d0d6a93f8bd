/*
 * Pushes the rigidbody with the device's tilt and rotates the object to match how far it moved.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class RollABall : MonoBehaviour
{
  public Vector3 tilt = Vector3.zero;
  public float speed;
  private float circ;
  private Vector3 previousPosition;

  public virtual void Start()
  {
    // Treats the collider's x extent as the radius, so circ is the distance covered by one full
    // turn.
    circ = 2f * Mathf.PI * GetComponent<Collider>().bounds.extents.x;
    previousPosition = transform.position;
  }

  public virtual void Update()
  {
    tilt.x = -Input.acceleration.y;
    tilt.z = Input.acceleration.x;
    GetComponent<Rigidbody>().AddForce(tilt * speed * Time.deltaTime);
  }

  public virtual void LateUpdate()
  {
    Vector3 f = transform.position - previousPosition;
    // The spin axis lies flat and perpendicular to the movement.
    f = new Vector3(f.z, 0f, -f.x);
    // Moving 1 unit along +x with circ 3.14 gives f (0,0,-1), turning about -115 degrees around z.
    transform.Rotate(f / circ * 360f, Space.World);
    previousPosition = transform.position;
  }

  public virtual void Main()
  {
  }
}
