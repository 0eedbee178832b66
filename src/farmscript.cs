/*
 * Shows the four SaveManager percentages as text and drains them over time while one of five dog
 * objects is visible. Start picks the dog from dogtype and draws the values once. It then
 * schedules reducepercent, which lowers each value and redraws the text.
 */
using UnityEngine;

public class farmscript : MonoBehaviour {
	public TextMesh foodpercent;
	public TextMesh toypercent;
	public TextMesh bathpercent;
	public TextMesh sleeppercent;
	public GameObject dog0;
	public GameObject dog1;
	public GameObject dog2;
	public GameObject dog3;
	public GameObject dog4;
	
	void displaydata(){
		foodpercent.text = SaveManager.foodpercentage+"%";
		toypercent.text = SaveManager.toypercentage+"%";
		bathpercent.text = SaveManager.bathpercentage+"%";
		sleeppercent.text = SaveManager.sleeppercentage+"%";
	}
	/// <summary>
	/// Each tick lowers every stat by one, clamped at 0, so a stat at 100 reaches 0 after 100
	/// ticks, about 230 seconds.
	/// </summary>
	void reducepercent(){
		SaveManager.foodpercentage = SaveManager.foodpercentage-1;
		if(SaveManager.foodpercentage<0){
			SaveManager.foodpercentage=0;
		}
		SaveManager.toypercentage = SaveManager.toypercentage-1;
		if(SaveManager.toypercentage<0){
			SaveManager.toypercentage=0;
		}
		SaveManager.bathpercentage = SaveManager.bathpercentage-1;
		if(SaveManager.bathpercentage<0){
			SaveManager.bathpercentage=0;
		}
		SaveManager.sleeppercentage = SaveManager.sleeppercentage-1;
		if(SaveManager.sleeppercentage<0){
			SaveManager.sleeppercentage=0;
		}
		displaydata();
	}
	
	// Use this for initialization
	void Start () {
		AppLovin.InitializeSdk();
		AppLovin.ShowInterstitial();
		
		// Hides all five dogs first, so only the one matching dogtype 0–4 shows; any other value
		// shows none.
		dog0.SetActive(false);
		dog1.SetActive(false);
		dog2.SetActive(false);
		dog3.SetActive(false);
		dog4.SetActive(false);
		if(SaveManager.dogtype==0){
			dog0.SetActive(true);
		}
		if(SaveManager.dogtype==1){
			dog1.SetActive(true);
		}
		if(SaveManager.dogtype==2){
			dog2.SetActive(true);
		}
		if(SaveManager.dogtype==3){
			dog3.SetActive(true);
		}
		if(SaveManager.dogtype==4){
			dog4.SetActive(true);
		}
		displaydata();
		// First tick runs 2.3 seconds after Start, then every 2.3 seconds.
		InvokeRepeating("reducepercent",2.3f,2.3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
