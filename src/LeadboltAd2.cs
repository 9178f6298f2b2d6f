using UnityEngine;

public class LeadboltAd2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		loadDisplayAd();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void onModuleFailedEvent(){
		loadDisplayAd();


	}
	
	
	public void loadDisplayAd()
	{
		// Initialises the section and type first, then caches and loads the ad.
		AdController.initAdWithSectionId("YOUR_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAdToCache();
		AdController.loadAd();
	}
	
	
	
}
