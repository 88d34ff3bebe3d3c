using UnityEngine;

/// <summary>
/// Spins its object about the Y axis at 100 degrees per second.
/// </summary>
public class Rotate : MonoBehaviour {

	private Vector3 angle;

	// Use this for initialization
	void Start () {
		angle = transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		// Frame-rate independent: deltaTime seconds times 100 degrees.
		angle.y += Time.deltaTime * 100;
		transform.eulerAngles = angle;
	}
}
