/*
 * Each frame, moves the camera sideways toward target with SmoothDamp, keeping its own height.
 * Hareket.Start sets target, and the camera does nothing while target is null.
 */
using UnityEngine;

public class SmoothCamera2D : MonoBehaviour {
    public Transform target;
    public float dampTime = 0.15f;
    private Vector3 velocity = Vector3.zero;
    
	
   
    void Update () {
        if (target)
        {
            Vector3 point = camera.WorldToViewportPoint(target.position);
            Vector3 delta = target.position;
            delta.y = transform.position.y;
            // This takes the offset between the target, raised to the camera's height, and the
            // world point at the view center, at the target's depth.
            Vector3 destination = transform.position + (delta - camera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z)));
            transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
			}
		}
}
