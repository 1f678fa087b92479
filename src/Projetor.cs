/*
 * Follows the target's position every frame and destroys itself once the target is gone.
 */
using UnityEngine;

public class Projetor : MonoBehaviour {

	public Transform target;

	void Update () {
		if(target)
		{
			transform.position = target.position;
		}else
		{
			Destroy(gameObject);
		}
	}
	
	public void Set(Transform target)
	{
		this.target = target;
	}
}
