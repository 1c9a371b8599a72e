// Stand-in for the Kinect's GetJointPositionDemo, which follows a body joint with the sensor, a
// device that is not here: with no sensor the joint stays where the paw starts. The paw is placed
// at the joint position scaled by scale, so that reachscaler's U and J move it.
using UnityEngine;

public class GetJointPositionDemo : MonoBehaviour {
	public Vector3 scale = new Vector3 (1, 1, 1);
	Vector3 joint;

	void Start () {
		joint = transform.position;
	}

	void Update () {
		transform.position = Vector3.Scale (joint, scale);
	}
}
