// The start: this console program plays the engine's part. It builds the objects the scene would
// hold, wires them as the scene would, then does what a player does and prints what the player sees.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

Scene.Add<InitScript>("InitScript");
Scene.Add<MusicBase>("MusicBase");
Scene.Add<SoundBaseWarning>("SoundBaseWarning");
var shop = Scene.Shop();
shop.RegisterListener(EventID.OnGetNotification, notice => Console.WriteLine("Notice: " + notice));
void ShowShop(string step){
	Console.WriteLine(step + ": labels [" + string.Join(", ", Scene.Labels(shop)) + "], gems " + InitScript.Gems);
}
shop.gameObject.SetActive(true);
ShowShop("Shop opened");
foreach(int set in new[]{ 2, 3, 1 }){
	shop.ChooseItemSet(set);
	ShowShop("Chose set " + set);
}
shop.CloseShopItem();
Console.WriteLine("Shop open: " + shop.gameObject.activeSelf);

var missionFailed = Scene.MissionFailed();
missionFailed.gameObject.SetActive(true);
Console.WriteLine("Mission failed, No Ads enabled: " + missionFailed.NoAds.interactable);

FriendLBEventDispatcher.OnReceived += () => Console.WriteLine("Friend leaderboard received");
FriendLBEventDispatcher.OnReceivedAction();
var row = Scene.Row();
row.SetData("Friend", "1200", "1");
row.SetId("1001");
// A blank placeholder picture on this machine stands in for the friend's profile picture.
File.WriteAllBytes(Path.Combine(Path.GetTempPath(), "1001.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII="));
FBController.pictureUrl = new Uri(Path.GetTempPath()).AbsoluteUri + "{0}.png";
row.SetAvatar(row.idFriend);
Console.WriteLine("Row: " + row._nameText.text + ", " + row._scoreText.text + ", " + row._rank.text + "; picture loaded: " + (row.pictureProfile.sprite != null));

var quit = Scene.Add<QuitGameManager>("QuitDialog");
Application.quitting += () => Console.WriteLine("The game quits");
quit.CloseQuitGame();
Console.WriteLine("Quit dialog open: " + quit.gameObject.activeSelf);
quit.gameObject.SetActive(true);
quit.AcceptQuitGame();

// The scene's objects, wired as the scene wires them; a panel that starts hidden is wired before it is shown.
public static class Scene
{
	public static T Add<T>(string name, bool active = true) where T : Component {
		var gameObject = new GameObject(name);
		gameObject.SetActive(active);
		return gameObject.AddComponent<T>();
	}
	
	// Three set cards whose sixth child holds the label.
	public static ShopItemManager Shop(){
		var shop = Add<ShopItemManager>("ShopPanel", false);
		shop.SetItem = new GameObject[3];
		for(int i = 0; i < 3; i++){
			shop.SetItem[i] = new GameObject("Set" + (i + 1));
			for(int child = 0; child < 5; child++){
				new GameObject("Part" + child).transform.SetParent(shop.SetItem[i].transform);
			}
			Add<Text>("Label").transform.SetParent(shop.SetItem[i].transform);
		}
		return shop;
	}
	
	public static string[] Labels(ShopItemManager shop) => Array.ConvertAll(shop.SetItem, card => card.transform.GetChild(5).GetComponent<Text>().text);
	
	public static MissionFailedManager MissionFailed(){
		var missionFailed = Add<MissionFailedManager>("MissionFailed", false);
		missionFailed.NoAds = Add<Button>("NoAds");
		return missionFailed;
	}
	
	public static FBLBItem Row(){
		var row = Add<FBLBItem>("FriendRow");
		row._nameText = Add<Text>("Name");
		row._scoreText = Add<Text>("Score");
		row._rank = Add<Text>("Rank");
		row.pictureProfile = Add<Image>("Picture");
		return row;
	}
}
