/*
 * Closes the quit prompt by deactivating its object, or quits the application.
 */
using UnityEngine;

public class QuitGameManager : MonoBehaviour
{
	public void CloseQuitGame () {
		gameObject.SetActive(false);
	}
	
	public void AcceptQuitGame(){
		Application.Quit();
	}
}
