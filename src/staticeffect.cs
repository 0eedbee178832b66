using UnityEngine;

/// <summary>
/// Flips between two static frames every 0.2 s.
/// </summary>
public class staticeffect : MonoBehaviour {

	public Texture2D s1;
	public Texture2D s2;

	bool anim;

	void changeBG()
	{
		anim=!anim;
		if(anim)this.gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex",s1);
		else this.gameObject.GetComponent<Renderer>().material.SetTexture("_MainTex",s2);
	}

	// Use this for initialization
	void Start () {
		InvokeRepeating("changeBG",0.2f,0.2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
