/*
 * Each time this is enabled, the NoAds button is disabled if REMOVE_ADS is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionFailedManager : MonoBehaviour
{
	public Button NoAds;
	
	void OnEnable(){
		if(PlayerPrefs.GetInt("REMOVE_ADS") == 1){
			NoAds.interactable = false;
		}
		else{
			NoAds.interactable = true;
		}
	}
}
