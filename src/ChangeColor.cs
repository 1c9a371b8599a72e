using UnityEngine;

/// <summary>
/// Swaps the three n-back indicator circles' materials each call until maxCount calls have been
/// made, then removes them.
/// </summary>
public class ChangeColor : MonoBehaviour {

	public Material[] colors;
	public GameObject[] circles;
	public int count, maxCount;

	// Use this for initialization
	void Start () {
		//Turn the thing off if the user chooses 3 back
		if (StartVar.nback > 2)
		{

			// Any n-back above 2 removes the indicator circles as soon as the scene starts.
			Destroy(GameObject.Find("circlelabels"));
			Destroy(GameObject.Find("circleS"));
			Destroy(GameObject.Find("circleA"));
			Destroy(GameObject.Find("circleB"));
		}
	}
	
	public void shift(int S,int A, int B)
	{
		// shift never raises count past maxCount, so this return is taken only when count is set
		// above maxCount from outside.
		if (count > maxCount)
		{

			return;
		}

		// On the call where count equals maxCount the circles are removed, and count is not
		// incremented.
		if (count == maxCount)
		{

			Destroy(GameObject.Find("circlelabels"));
			Destroy(GameObject.Find("circleS"));
			Destroy(GameObject.Find("circleA"));
			Destroy(GameObject.Find("circleB"));
			return;
		}
		GameObject.Find("circleS").GetComponent<MeshRenderer>().material = colors[S];
		// circleA takes colors[B] and circleB takes colors[A], so the two arguments are crossed
		// over.
		GameObject.Find("circleA").GetComponent<MeshRenderer>().material = colors[B];
		GameObject.Find("circleB").GetComponent<MeshRenderer>().material = colors[A];
		count++;
		
	}
}
