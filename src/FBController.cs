/*
 * Fills pictureUrl with the friend id, downloads that address, then sets on the Image a sprite cut
 * from the texture's 50-by-50 origin rectangle, pivoted at its center.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public static class FBController
{
	// {0} stands for the friend's id.
	public static string pictureUrl = "https://graph.facebook.com/{0}/picture?type=square";
	
	public static IEnumerator LoadPictureEnumeratorByID(string id, Image image){
		WWW www = new WWW(string.Format(pictureUrl, id));
		yield return www;
		image.sprite = Sprite.Create(www.texture, new Rect(0, 0, 50, 50), new Vector2(0.5f, 0.5f));
	}
}
