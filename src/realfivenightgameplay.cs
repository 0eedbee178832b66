/*
 * Runs a night-shift game loop: a half-second tick drains or recharges door and camera power kept
 * in SaveManager and walks an enemy along one of four routes of position numbers. Reaching
 * position 11 or 12 while the matching door is open ends the game. changeBG redraws the
 * background, map and doors from SaveManager.mapstate, and every sixth call shows an ad. Update
 * refreshes the power labels, redraws when SaveManager.buttonhaspressed is set, and shows the
 * freddy object when its position matches the current view.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using StartApp;

public class realfivenightgameplay : MonoBehaviour {

	public GameObject BG; 
	public GameObject map;
	public GameObject staticscreen;
	public GameObject door1; 
	public GameObject door2; 
	public GameObject freddy; 
	public GameObject retry;
	public GameObject quit;
	/// <summary>
	/// Counts changeBG calls; an ad is shown each time it reaches 6.
	/// </summary>
	int countermap;
	/// <summary>
	/// 0 means the enemy is waiting; 1 to 4 pick which route list is read.
	/// </summary>
	int pathchoosen = 0;
	int pathcheckpoint = 0;
	int timer = 0;
	bool gameover = false;
	public AudioSource scream;

	public TextMesh campower;
	public TextMesh doorpower;

	public List<Texture2D> myListBG = new  List<Texture2D>();
	public List<Texture2D> myListMap = new  List<Texture2D>();
	public List<Texture2D> myListDoor = new  List<Texture2D>();
	public List<int> myListRute1 = new  List<int>();
	public List<int> myListRute2 = new  List<int>();
	public List<int> myListRute3 = new  List<int>();
	public List<int> myListRute4 = new  List<int>();

	/// <summary>
	/// Starts at 99 and becomes -1 when a route begins; otherwise holds the current route entry,
	/// compared with mapstate in Update.
	/// </summary>
	int freddypos = 99;

	void gameoveradsappear()
	{
		AdColony.ShowVideoAd(SaveManager.adcolonyid2);
		MmediaAd.Instance().LoadInterstitialAd();
	}

	/// <summary>
	/// Each closed door costs 1 power per tick, and power regains 1 only while both doors are open;
	/// both closed from 100 empties it in 50 ticks, 25 seconds.
	/// </summary>
	void timeradder()
	{
		if(SaveManager.door1closed)
		{
			SaveManager.doorpower--;
		}
		if(SaveManager.door2closed)
		{
			SaveManager.doorpower--;
		}
		if(!SaveManager.door1closed && !SaveManager.door2closed && SaveManager.doorpower<100)
		{
			SaveManager.doorpower++;
		}

		// At zero both doors are forced open; the office door textures are reset only when the
		// office view is shown.
		if(SaveManager.doorpower<=0)
		{
			SaveManager.door1closed = SaveManager.door2closed = false;
			if(SaveManager.mapstate==0)
			{
				door1.GetComponent<Renderer>().material.SetTexture("_MainTex",myListDoor[0]);
				door2.GetComponent<Renderer>().material.SetTexture("_MainTex",myListDoor[2]);
			}

		}

		if(SaveManager.mapstate>0)
		{
			SaveManager.camerapower--;
		}
		else
		{
			if(SaveManager.camerapower<100)
			{
				SaveManager.camerapower++;
			}
		}

		if(SaveManager.camerapower<=0)
		{
			SaveManager.mapstate = 0;
			changeBG();

		}

		if(!gameover)
		{
			timer++;
			if(pathchoosen==0)
			{
				// Waiting lasts 54 - day*4 ticks, so day 1 waits until timer reaches 51;
				// Random.Range(1,5) returns 1 to 4.
				if(timer>54-SaveManager.day*4)
				{
					timer = 0;
					pathchoosen = Random.Range(1,5);
					pathcheckpoint = 0;
					freddypos = -1;
				}
			}
			else
			{
				// Each route list must reach a value above 10 before pathcheckpoint runs past its
				// end.
				if(pathchoosen==1) freddypos = myListRute1[pathcheckpoint];
				if(pathchoosen==2) freddypos = myListRute2[pathcheckpoint];
				if(pathchoosen==3) freddypos = myListRute3[pathcheckpoint];
				if(pathchoosen==4) freddypos = myListRute4[pathcheckpoint];

				// 11 tests door1 and 12 tests door2; if that door is closed, the enemy returns to
				// waiting.
				if(freddypos>10)
				{
					pathchoosen=0;
					if(freddypos==11 && !SaveManager.door1closed)
					{
						scream.Play();
						gameover = true;

						Invoke ("gameoveradsappear", 1f);

						retry.SetActive(true);
						quit.SetActive(true);
						changeBG();
					}
					if(freddypos==12 && !SaveManager.door2closed)
					{
						scream.Play();
						gameover = true;
						Invoke ("gameoveradsappear", 1f);
						retry.SetActive(true);
						quit.SetActive(true);
						changeBG();
					}
				}


				// Steps advance every 44 - day*4 ticks, 41 on day 1.
				if(timer>44-SaveManager.day*4)
				{
					timer = 0;
					pathcheckpoint++;
				}
			}
		}
	}


	void changeBG()
	{
		countermap++;
		// Random.Range(0,4) gives 0 to 3, so three in four ads take the first branch.
		if(countermap==6)
		{
			countermap = 0;
			if(!gameover)
			{
				int i = Random.Range(0, 4);
				if(i<=2)
				{
					AppLovin.InitializeSdk();
					AppLovin.ShowInterstitial();
				}
				else
				{
					StartAppWrapper.loadAd();
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd();
				}
			}
		}

		if(gameover) SaveManager.mapstate = 0;

		if(!SaveManager.mapdisplayed)
		{
			SaveManager.mapstate = 0;
			map.GetComponent<Renderer>().enabled = false;
		}
		else
		{
			map.GetComponent<Renderer>().enabled = true;
		}

		// mapstate indexes both lists, so each view needs an entry in each.
		BG.GetComponent<Renderer>().material.SetTexture("_MainTex",myListBG[SaveManager.mapstate]);
		map.GetComponent<Renderer>().material.SetTexture("_MainTex",myListMap[SaveManager.mapstate]);

		// Door textures 1 and 3 are used while the matching door is closed, 0 and 2 otherwise.
		if(SaveManager.mapstate==0)
		{
			staticscreen.SetActive(false);
			door1.SetActive(true);
			door2.SetActive(true);

			door1.GetComponent<Renderer>().material.SetTexture("_MainTex",myListDoor[0]);
			door2.GetComponent<Renderer>().material.SetTexture("_MainTex",myListDoor[2]);

			if(SaveManager.door1closed)
				door1.GetComponent<Renderer>().material.SetTexture("_MainTex",myListDoor[1]);
			if(SaveManager.door2closed)
				door2.GetComponent<Renderer>().material.SetTexture("_MainTex",myListDoor[3]);

		}
		else
		{
			staticscreen.SetActive(true);
			door1.SetActive(false);
			door2.SetActive(false);
		}
	}

	// Use this for initialization
	void Start () {
		StartAppWrapper.init();

		AdColony.Configure("1.0", SaveManager.adcolonyid1, new []{SaveManager.adcolonyid2});

		// Resets shared state so each run starts in the office view with both doors open and full
		// power.
		SaveManager.mapstate = 0;
		SaveManager.mapdisplayed = false;
		SaveManager.buttonhaspressed = false;
		SaveManager.door1closed = false;
		SaveManager.door2closed = false;
		SaveManager.camerapower = 100;	
		SaveManager.doorpower = 100;

		InvokeRepeating("timeradder",0.5f,0.5f);
	}

	// Update is called once per frame
	void Update () {

		campower.text = "Camera power "+SaveManager.camerapower+"%";
		doorpower.text = "Door power "+SaveManager.doorpower+"%";

		if(SaveManager.buttonhaspressed)
		{
			// Cleared before redrawing so one press causes one redraw.
			SaveManager.buttonhaspressed=false;
			changeBG();
		}

		freddy.GetComponent<Renderer>().enabled = false;
		if(freddypos==SaveManager.mapstate || gameover) freddy.GetComponent<Renderer>().enabled = true;

		// Escape shows a video ad and loads scene 0.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			AdColony.ShowVideoAd(SaveManager.adcolonyid2);
			Application.LoadLevel(0);
		}
	}
}
