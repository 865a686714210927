/*
 * On Awake, publishes itself as Instance and loads the chosen set and gem total from PlayerPrefs,
 * seeding set states on first run. SubGems spends gems and saves the new total.
 */
using UnityEngine;

public enum ItemSet { Set1, Set2, Set3 }

public class InitScript : MonoBehaviour
{
	public static InitScript Instance;
	public static ItemSet setType;
	public static int Gems;
	
	void Awake(){
		Instance = this;
		// First run: set 1 is owned, sets 2 and 3 can be bought.
		if(!PlayerPrefs.HasKey("Set1State")){
			PlayerPrefs.SetString("Set1State", "unlock");
			PlayerPrefs.SetString("Set2State", "lock");
			PlayerPrefs.SetString("Set3State", "lock");
		}
		// A missing SetType reads 0, which is Set1.
		setType = (ItemSet)PlayerPrefs.GetInt("SetType");
		Gems = PlayerPrefs.GetInt("Gems");
	}
	
	public void SubGems(int count){
		Gems -= count;
		PlayerPrefs.SetInt("Gems", Gems);
	}
}
