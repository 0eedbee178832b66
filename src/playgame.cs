using UnityEngine;

public class playgame : MonoBehaviour {
	public int stage;

	public GameObject enphoto1;
	public GameObject enphoto2;
	public GameObject enphoto3;
	public GameObject enphoto4;
	public GameObject enphoto5;
	public GameObject enphoto6;


	int cekwin;
	bool win;
	// Use this for initialization
	void Start () {

		AdColony.Configure("1.0", SaveManager.adcolonyid1, SaveManager.adcolonyid2);

		AppLovin.InitializeSdk();

		StartApp.StartAppWrapper.init();
		
		SaveManager.en6 = 0;
		SaveManager.en5 = 0;
		SaveManager.en4 = 0;
		SaveManager.en3 = 0;
		SaveManager.en2 = 0;
		SaveManager.en1 = 0;


if(Application.loadedLevel==2 || Application.loadedLevel==4 || Application.loadedLevel==6 || Application.loadedLevel==7){
  StartApp.StartAppWrapper.loadAd();
  StartApp.StartAppWrapper.showAd();
  StartApp.StartAppWrapper.loadAd();
}

if(Application.loadedLevel==1 || Application.loadedLevel==3 || Application.loadedLevel==5 || Application.loadedLevel==8){
  AppLovin.InitializeSdk();
  AppLovin.ShowInterstitial();
}
if(Application.loadedLevel>8){
  AppLovin.InitializeSdk();
  AppLovin.ShowInterstitial();
}

	}


	void winlink()

	{
		if (SaveManager.optiontype==0){

			Application.LoadLevel(Random.Range(1,16));
		}
		if (SaveManager.optiontype==1){
			
			Application.LoadLevel(Random.Range(1,4));
		}
		if (SaveManager.optiontype==2){
			
			Application.LoadLevel(Random.Range(4,7 ));
		}
		if (SaveManager.optiontype==3){
			
			Application.LoadLevel(Random.Range(7,10));
		}
		if (SaveManager.optiontype==4){
			
			Application.LoadLevel(Random.Range(10,13));
		}
						
		

	}
	// Update is called once per frame
	void Update () {
		cekwin=0;
		if (SaveManager.en1>0){
			
			enphoto1.SetActive(true);
			cekwin+=1;
		}
		if (SaveManager.en2>0){
			enphoto2.SetActive(true);
			cekwin+=1;
		}
		if (SaveManager.en3>0){
			enphoto3.SetActive(true);
			cekwin+=1;
		}
		if (SaveManager.en4>0){
			enphoto4.SetActive(true);
			cekwin+=1;
		}
		if (SaveManager.en5>0){
			enphoto5.SetActive(true);
			cekwin+=1;
		}
		if (SaveManager.en6>0){
			enphoto6.SetActive(true);
			cekwin+=1;
		}
		


	if (!win)
			if(cekwin>=6) {
				
					win=true;
				Invoke("winlink",2.0f);
		}
		
		
		


		if (Input.GetKeyDown(KeyCode.Escape))
		{
			#if UNITY_ANDROID
			AdColony.ShowVideoAd(SaveManager.adcolonyid2);
			#endif
			Application.LoadLevel(0);

		}
	}
}
