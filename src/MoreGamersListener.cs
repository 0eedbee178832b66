using UnityEngine;
using System;
using MG.Events;

public class MoreGamersListener : MonoBehaviour
{
    [SerializeField]
    private bool            m_debug;                // Flag to specify if debug prints should be done
    private string          m_URLToOpen;            // keep url
    private Texture2D       m_bannerTexture;        // banner texture


    #region Mono Methods

    // make sure only one instance of mono runs
    private static bool     instanceCreated = false;
    void Awake()
    {
        // The flag is static and never reset, so every later copy of this object, such as one
        // loaded again with a scene, destroys itself and the first one lives on.
        if (instanceCreated)
        {
            // destroy duplicate
            Destroy(this.gameObject);
            return;
        }
        else
        {
            // make sure this game object isnt destroyed
            DontDestroyOnLoad(this.gameObject);
            instanceCreated = true;
        }
        this.m_URLToOpen        = null;
        this.m_bannerTexture    = null;
    }

	/// <summary>
	/// The events are static, so OnDisable removes the same handlers to keep a disabled or
	/// destroyed listener from being called.
	/// </summary>
	void OnEnable ()
    {
        // Register to banner received event
        MoreGamers.OnBannerReceived +=          OnBannerReceivedHandler;
        
        // Register to banner failed to load event
        MoreGamers.OnBannerFailedToLoad +=      OnBannerFailedToLoadHandler;
    }
	
	void OnDisable ()
    {
        // Unregister from banner received event
        MoreGamers.OnBannerReceived -=          OnBannerReceivedHandler;

        // Unregister from banner failed to load event
        MoreGamers.OnBannerFailedToLoad -=      OnBannerFailedToLoadHandler;

    }

    void OnGUI ()
    {
    }

    #endregion

    #region Banner Handlers

    // Banner received event handler
    void OnBannerReceivedHandler(object sender, EventBannerArgs args)
    {
        if (m_debug)
        {
            Debug.Log("Banner received: " + args.ClickURL);
        }
        m_URLToOpen = args.ClickURL;
        m_bannerTexture = args.Image;
        
        SaveManager.adstampil++;
        // The count skips 3 and 7: reaching either moves it one further, so 6 becomes 7 and then
        // 8.
        if(SaveManager.adstampil==3 || SaveManager.adstampil==7)
        {
            SaveManager.adstampil++;
        }
    }
    // Banner failed to load event handler
    void OnBannerFailedToLoadHandler(object sender, EventArgs args)
    {
        if (m_debug)
        {
            Debug.Log("Banner failed to load");
        }
    }

    #endregion
    
}
