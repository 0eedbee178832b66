using UnityEngine;

public class mobilecoreinit : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Initializes the StartApp wrapper when this object starts.
		StartApp.StartAppWrapper.init();
	}
	
	void OnGUI() {
		StartApp.StartAppWrapper.showSplash();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
