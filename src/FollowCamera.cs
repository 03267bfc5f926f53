/*
 * Each frame, copies the position of the object named "Main Camera" onto this transform.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Examples/Follow camera")]
public class FollowCamera : MonoBehaviour
{
	public Transform target;

	void Start ()
	{
		target = GameObject.Find("Main Camera").transform;
	}
	
	void Update ()
	{
		transform.position = target.position;
	}
}
