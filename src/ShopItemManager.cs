/*
 * Shows and changes which of three item sets is in use. Each set's label is the Text on child
 * index 5 of its SetItem entry: "Current" for the active set, empty for an unlocked set, and
 * "1000" as the price for a set that is not unlocked. OnEnable rebuilds these labels from
 * InitScript.setType and the Set1State, Set2State and Set3State preferences. ChooseItemSet takes a
 * set number, switches to that set or buys it, saves the choice to the SetType preference and
 * rewrites the labels itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItemManager : MonoBehaviour
{
	/// <summary>
	/// Entries 0, 1 and 2 stand for sets 1, 2 and 3, and each needs at least six children because
	/// child 5 holds the label.
	/// </summary>
	public GameObject[] SetItem;
	
	/// <summary>
	/// Only the branch matching the current set runs, and if setType is none of Set1 to Set3 the
	/// labels stay as they were. A missing state key reads as an empty string, which is not
	/// "unlock", so that set shows 1000.
	/// </summary>
	void OnEnable(){
		if(InitScript.setType == ItemSet.Set1){
			SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "Current";
			if(PlayerPrefs.GetString("Set2State") == "unlock"){
				SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "";
			}
			else{
				SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "1000";
			}
			if(PlayerPrefs.GetString("Set3State") == "unlock"){
				SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "";
			}
			else{
				SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "1000";
			}
		}
		else if(InitScript.setType == ItemSet.Set2){
			SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "Current";
			if(PlayerPrefs.GetString("Set1State") == "unlock"){
				SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "";
			}
			else{
				SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "1000";
			}
			if(PlayerPrefs.GetString("Set3State") == "unlock"){
				SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "";
			}
			else{
				SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "1000";
			}
		}
		else if(InitScript.setType == ItemSet.Set3){
			SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "Current";
			if(PlayerPrefs.GetString("Set1State") == "unlock"){
				SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "";
			}
			else{
				SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "1000";
			}
			if(PlayerPrefs.GetString("Set2State") == "unlock"){
				SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "";
			}
			else{
				SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "1000";
			}
		}
	}
	
	public void CloseShopItem(){
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// setItem is 1, 2 or 3, and any other value does nothing. Set 1 can't be bought here: it is
	/// selected only when Set1State is already "unlock".
	/// </summary>
	public void ChooseItemSet(int setItem){
		if(setItem == 1){
			if(PlayerPrefs.GetString("Set1State") == "unlock"){
				InitScript.setType = ItemSet.Set1;
				// Stores the enum's integer value, so the SetType preference matches
				// InitScript.setType.
				PlayerPrefs.SetInt("SetType", (int)InitScript.setType);
				SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "Current";
				if(PlayerPrefs.GetString("Set2State") == "unlock"){
					SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "";
				}
				else{
					SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "1000";
				}
				if(PlayerPrefs.GetString("Set3State") == "unlock"){
					SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "";
				}
				else{
					SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "1000";
				}
			}
		}
		else if(setItem == 2){
			// Only the exact strings "lock" and "unlock" act, so any other stored value, including
			// an absent key, leaves everything unchanged.
			if(PlayerPrefs.GetString("Set2State") == "lock"){
				// With 1200 gems, 1000 is charged through SubGems and the set is unlocked,
				// selected and saved. With 999 gems, only a notification event is posted.
				if(InitScript.Gems >= 1000){
					InitScript.Instance.SubGems(1000);
					PlayerPrefs.SetString("Set2State", "unlock");
					InitScript.setType = ItemSet.Set2;
					PlayerPrefs.SetInt("SetType", (int)InitScript.setType);
					// Set 1's label is cleared here without reading Set1State.
					SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "";
					SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "Current";
					if(PlayerPrefs.GetString("Set3State") == "unlock"){
						SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "";
					}
					else{
						SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "1000";
					}
				}
				else{
					this.PostEvent(EventID.OnGetNotification,"You don't get enough diamond!");
				}
			}
			else if(PlayerPrefs.GetString("Set2State") == "unlock"){
				InitScript.setType = ItemSet.Set2;
				PlayerPrefs.SetInt("SetType", (int)InitScript.setType);
				SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "";
				SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "Current";
				if(PlayerPrefs.GetString("Set3State") == "unlock"){
					SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "";
				}
				else{
					SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "1000";
				}
			}
		}
		else if(setItem == 3){
			// Works like the set 2 branch, with the roles of sets 2 and 3 swapped.
			if(PlayerPrefs.GetString("Set3State") == "lock"){
				if(InitScript.Gems >= 1000){
					InitScript.Instance.SubGems(1000);
					PlayerPrefs.SetString("Set3State", "unlock");
					InitScript.setType = ItemSet.Set3;
					PlayerPrefs.SetInt("SetType", (int)InitScript.setType);
					SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "";
					SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "Current";
					if(PlayerPrefs.GetString("Set2State") == "unlock"){
						SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "";
					}
					else{
						SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "1000";
					}
				}
				else{
					this.PostEvent(EventID.OnGetNotification,"You don't get enough diamond!");
				}
			}
			else if(PlayerPrefs.GetString("Set3State") == "unlock"){
				InitScript.setType = ItemSet.Set3;
				PlayerPrefs.SetInt("SetType", (int)InitScript.setType);
				SetItem[0].transform.GetChild(5).GetComponent<Text>().text = "";
				SetItem[2].transform.GetChild(5).GetComponent<Text>().text = "Current";
				if(PlayerPrefs.GetString("Set2State") == "unlock"){
					SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "";
				}
				else{
					SetItem[1].transform.GetChild(5).GetComponent<Text>().text = "1000";
				}
			}
		}
	}
}
