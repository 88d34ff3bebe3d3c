/*
 * Draws the Reporter component's GUI by forwarding each OnGUI call to it.
 */
using UnityEngine;

public class ReporterGUI : MonoBehaviour {
	private Reporter reporter;

	public ReporterGUI () {
	}

	void Awake() {
		reporter = this.gameObject.GetComponent<Reporter>();
	}

	void OnGUI(){
		reporter.OnGUIDraw();
	}
}
