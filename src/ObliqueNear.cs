/*
 * Before each cull, replaces the camera's near clip plane with an oblique plane through plane's
 * position whose world normal points down, so geometry on one side of that plane is clipped.
 * OnPreCull builds the plane in camera space and hands it to CalculateObliqueMatrix, which
 * rewrites the projection.
 */
using UnityEngine;

[System.Serializable]
public class ObliqueNear : MonoBehaviour
{
	public Transform plane;
	
	public virtual Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane)
	{
		// Maps the clip-space corner picked by the signs of the plane's x and y back to camera
		// space; scaling by 2 over the plane's dot with it makes the far plane pass through that
		// corner.
		var vec = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1.0f, 1.0f);
		var scaledPlane = clipPlane * (2.0f / Vector4.Dot (clipPlane, vec));
		
		// Replace third row of the projection matrix
		projection[2] = scaledPlane.x - projection[3];
		projection[6] = scaledPlane.y - projection[7];
		projection[10] = scaledPlane.z - projection[11];
		projection[14] = scaledPlane.w - projection[15];
		
		return projection;
	}
	
	public virtual void OnPreCull ()
	{
		var projection = GetComponent<Camera>().projectionMatrix;
		var worldToCameraMatrix = GetComponent<Camera>().worldToCameraMatrix;
		var point = worldToCameraMatrix.MultiplyPoint(plane.position);
		var normal = worldToCameraMatrix.MultiplyVector(-Vector3.up); // invertir y
		normal.Normalize();
		var vec4 = (Vector4)normal;
		// Setting w to minus the normal's dot with the point puts the point exactly on the plane.
		vec4.w = -Vector3.Dot (normal, point);
		
		GetComponent<Camera>().projectionMatrix = CalculateObliqueMatrix (projection, vec4);
	}

	public virtual void Main ()
	{
	}
}
