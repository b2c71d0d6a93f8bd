/*
 * Eases this object's x and y toward target each frame, leaving z as it is.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour
{
  public Transform target;
  public float smoothTime;
  private Transform thisTransform;
  /// <summary>
  /// Carries SmoothDamp's per-axis speed between frames; without it the easing would restart from
  /// zero speed.
  /// </summary>
  private Vector2 velocity;

  public SmoothFollow2D()
  {
    smoothTime = 0.3f;
  }

  public virtual void Start()
  {
    // Update relies on this cache, which Start fills before the first Update.
    thisTransform = transform;
  }

  public virtual void Update()
  {
    Vector3 position = thisTransform.position;
    position.x = Mathf.SmoothDamp(position.x, target.position.x, ref velocity.x, smoothTime);
    thisTransform.position = position;

    position = thisTransform.position;
    position.y = Mathf.SmoothDamp(position.y, target.position.y, ref velocity.y, smoothTime);
    thisTransform.position = position;
  }

  public virtual void Main()
  {
  }
}
