using UnityEngine;

// While enabled, the object follows the pointer as the player drags it.
public class Drag : MonoBehaviour
{
	void OnMouseDrag()
	{
		if (enabled)
		{
			Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			transform.position = new Vector3(point.x, point.y, transform.position.z);
		}
	}
}
