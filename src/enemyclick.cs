/*
 * One click handler whose tipe field selects the action. Values up to 6 set an enemy flag and
 * raise the stat chosen by optiontype. Values 13–16 set optiontype and load a random scene. 17
 * shrinks the other stats before loading scene 13, and 18–22 set dogtype. The remaining values
 * load fixed scenes, open store pages or show ads. All of this state lives in SaveManager, and
 * farmscript reads it. Clicks with tipe 1–6 raise a stat only once optiontype is 1 to 4, which the
 * 13–16 clicks set.
 */
using UnityEngine;

public class enemyclick : MonoBehaviour {
	public int tipe;
	// Use this for initialization
	void Start () {
		if(tipe==7){
		}
	}
	
	void OnMouseDown(){
		if(tipe==1){
			SaveManager.en1=1;
		}
		if(tipe==2){
			SaveManager.en2=1;
		}
		if(tipe==3){
			SaveManager.en3=1;
		}
		if(tipe==4){
			SaveManager.en4=1;
		} 
		if(tipe==5){
			SaveManager.en5=1;
		}
		if(tipe==6){
			SaveManager.en6=1;
		}
		
		// Any tipe up to 6, including 0 or negative values, adds one point to the stat picked by
		// optiontype and stops at 100.
		if(tipe<=6){
			if(SaveManager.optiontype==1){
				if(SaveManager.foodpercentage<100){
					SaveManager.foodpercentage++;
				}
			}
			if(SaveManager.optiontype==2){
				if(SaveManager.toypercentage<100){
					SaveManager.toypercentage++;
				}
			}
			if(SaveManager.optiontype==3){
				if(SaveManager.bathpercentage<100){
					SaveManager.bathpercentage++;
				}
			}
			if(SaveManager.optiontype==4){
				if(SaveManager.sleeppercentage<100){
					SaveManager.sleeppercentage++;
				}
			}
		}
		
		if(tipe==7){
			Application.LoadLevel(16);
		}
		if(tipe==8){
			// Integer Random.Range excludes its maximum, so this loads one of scenes 1 to 15.
			Application.LoadLevel(Random.Range(1,16));
		}
		if(tipe==9){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.nightgameb");
		}
		if(tipe==10){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.nightgamec");
		}
		if(tipe==11){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.nightgamed");
		}
		if(tipe==12){
			// Fires interstitial and video ad calls from several ad SDKs in turn; the video call
			// uses adcolonyid2 from SaveManager.
			AppLovin.InitializeSdk();
			AppLovin.ShowInterstitial();
			MmediaAd.Instance().LoadInterstitialAd();
			AdColony.ShowVideoAd(SaveManager.adcolonyid2);
		}
		if(tipe==13){
			SaveManager.optiontype=1;
			// Loads scene 1, 2 or 3; tipe 14 to 16 use the next three-scene blocks: 4–6, 7–9 and
			// 10–12.
			Application.LoadLevel(Random.Range(1,4));
		}
		if(tipe==14){
			SaveManager.optiontype=2;
			Application.LoadLevel(Random.Range(4,7));
		}
		if(tipe==15){
			SaveManager.optiontype=3;
			Application.LoadLevel(Random.Range(7,10));
		}
		if(tipe==16){
			SaveManager.optiontype=4;
			Application.LoadLevel(Random.Range(10,13));
		}
		if(tipe==17){
			// Keeps the stat matching optiontype and cuts the other three to 80%, floored: 57
			// becomes 45, since 45.6 is floored.
			if(SaveManager.optiontype==1){
				SaveManager.foodpercentage = Mathf.FloorToInt(SaveManager.foodpercentage*1f);
				SaveManager.toypercentage = Mathf.FloorToInt(SaveManager.toypercentage*0.8f);
				SaveManager.bathpercentage = Mathf.FloorToInt(SaveManager.bathpercentage*0.8f);
				SaveManager.sleeppercentage = Mathf.FloorToInt(SaveManager.sleeppercentage*0.8f);
			}
			if(SaveManager.optiontype==2){
				SaveManager.foodpercentage = Mathf.FloorToInt(SaveManager.foodpercentage*0.8f);
				SaveManager.toypercentage = Mathf.FloorToInt(SaveManager.toypercentage*1f);
				SaveManager.bathpercentage = Mathf.FloorToInt(SaveManager.bathpercentage*0.8f);
				SaveManager.sleeppercentage = Mathf.FloorToInt(SaveManager.sleeppercentage*0.8f);
			}
			if(SaveManager.optiontype==3){
				SaveManager.foodpercentage = Mathf.FloorToInt(SaveManager.foodpercentage*0.8f);
				SaveManager.toypercentage = Mathf.FloorToInt(SaveManager.toypercentage*0.8f);
				SaveManager.bathpercentage = Mathf.FloorToInt(SaveManager.bathpercentage*1f);
				SaveManager.sleeppercentage = Mathf.FloorToInt(SaveManager.sleeppercentage*0.8f);
			}
			if(SaveManager.optiontype==4){
				SaveManager.foodpercentage = Mathf.FloorToInt(SaveManager.foodpercentage*0.8f);
				SaveManager.toypercentage = Mathf.FloorToInt(SaveManager.toypercentage*0.8f);
				SaveManager.bathpercentage = Mathf.FloorToInt(SaveManager.bathpercentage*0.8f);
				SaveManager.sleeppercentage = Mathf.FloorToInt(SaveManager.sleeppercentage*1f);
			}
			Application.LoadLevel(13);
		}
		if(tipe>=18 && tipe<=22){
			// Maps 18..22 to dogtype 0..4, which farmscript uses to choose the visible dog.
			SaveManager.dogtype=tipe-18;
			Application.LoadLevel(13);
		}
		if(tipe==23){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.petgamee");
		}
		if(tipe==24){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tankgamef");
		}
		if(tipe==25){
			Application.LoadLevel(17);
		}
		if(tipe==26){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.nightgameg");
		}
		if(tipe==27){
			Application.LoadLevel(0);
		}
		if(tipe==28){
			Application.LoadLevel(18);
		}
		if(tipe==29){
			Application.LoadLevel(19);
		}
		// Only tipe values below 9 remove this object, so stat targets disappear after one click
		// while menu, store and ad buttons stay.
		if(tipe<9)Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
