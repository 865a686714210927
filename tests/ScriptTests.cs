using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scripts share PlayerPrefs and static instances.
public class ScriptTests
{
	public ScriptTests(){
		// xUnit builds a new instance per test, so each test starts with empty prefs, and
		// InitScript.Awake seeds first-run set states again.
		PlayerPrefs.DeleteAll();
	}
	
	static ShopItemManager OpenShop(){
		// Added first so its Awake has loaded setType and Gems before the shop panel is shown.
		Scene.Add<InitScript>("InitScript");
		var shop = Scene.Shop();
		shop.gameObject.SetActive(true);
		return shop;
	}
	
	[Fact]
	public void ShopShowsSavedStateAndSwitchesToOwnedSet(){
		PlayerPrefs.SetString("Set1State", "unlock");
		PlayerPrefs.SetString("Set2State", "lock");
		PlayerPrefs.SetString("Set3State", "unlock");
		PlayerPrefs.SetInt("SetType", (int)ItemSet.Set3);
		var shop = OpenShop();
		// Owned but not chosen shows empty, locked shows the price 1000, and the chosen set reads
		// Current.
		Assert.Equal(new[]{ "", "1000", "Current" }, Scene.Labels(shop));
		
		// The set number is 1-based: 1 saves SetType 0, which is Set1.
		shop.ChooseItemSet(1);
		Assert.Equal(new[]{ "Current", "1000", "" }, Scene.Labels(shop));
		Assert.Equal(0, PlayerPrefs.GetInt("SetType"));
		
		// No fourth set exists, so labels and setType are expected to stay as they were.
		shop.ChooseItemSet(4);
		Assert.Equal(new[]{ "Current", "1000", "" }, Scene.Labels(shop));
		Assert.Equal(ItemSet.Set1, InitScript.setType);
		
		shop.CloseShopItem();
		Assert.False(shop.gameObject.activeSelf);
	}
	
	[Fact]
	public void FirstRunBuysSetWithEnoughGems(){
		// With empty prefs, set 1 is owned. 1000 gems exactly pays the 1000 price, so buying set 2
		// leaves 0, unlocks it and selects it as SetType 1.
		PlayerPrefs.SetInt("Gems", 1000);
		var shop = OpenShop();
		shop.ChooseItemSet(2);
		Assert.Equal(0, PlayerPrefs.GetInt("Gems"));
		Assert.Equal("unlock", PlayerPrefs.GetString("Set2State"));
		Assert.Equal(1, PlayerPrefs.GetInt("SetType"));
		Assert.Equal(new[]{ "", "Current", "1000" }, Scene.Labels(shop));
	}
	
	[Fact]
	public void PurchaseWithoutEnoughGemsPostsNotice(){
		// One gem short of the 1000 price: the purchase posts a notice and changes nothing.
		PlayerPrefs.SetInt("Gems", 999);
		var shop = OpenShop();
		object notice = null;
		shop.RegisterListener(EventID.OnGetNotification, value => notice = value);
		shop.ChooseItemSet(2);
		Assert.Equal("You don't get enough diamond!", notice);
		Assert.Equal("lock", PlayerPrefs.GetString("Set2State"));
		Assert.Equal(999, PlayerPrefs.GetInt("Gems"));
		Assert.Equal(new[]{ "Current", "1000", "1000" }, Scene.Labels(shop));
	}
	
	[Fact]
	public void NoAdsFollowsRemovedAds(){
		var missionFailed = Scene.MissionFailed();
		missionFailed.gameObject.SetActive(true);
		Assert.True(missionFailed.NoAds.interactable);
		
		PlayerPrefs.SetInt("REMOVE_ADS", 1);
		missionFailed.gameObject.SetActive(false);
		missionFailed.gameObject.SetActive(true);
		Assert.False(missionFailed.NoAds.interactable);
	}
	
	[Fact]
	public void LeaderboardRowFillsAndLoadsPicture(){
		var row = Scene.Row();
		row.SetData("Friend", "1200", "3");
		Assert.Equal("Friend 1200 3", row._nameText.text + " " + row._scoreText.text + " " + row._rank.text);
		row.ResetData();
		Assert.Equal("", row._nameText.text + row._scoreText.text + row._rank.text);
		
		row.SetId("42");
		byte[] picture = { 1, 2, 3 };
		// The trailing slash keeps "{0}.png" inside the folder, so id 42 resolves to 42.png there.
		string folder = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllBytes(Path.Combine(folder, "42.png"), picture);
		FBController.pictureUrl = new Uri(folder + "/").AbsoluteUri + "{0}.png";
		row.SetAvatar(row.idFriend);
		Assert.Equal(picture, row.pictureProfile.sprite.texture.EncodeToPNG());
		
		int received = 0;
		FriendLBEventDispatcher.ReceivedAction subscriber = () => received++;
		FriendLBEventDispatcher.OnReceived += subscriber;
		FriendLBEventDispatcher.OnReceivedAction();
		FriendLBEventDispatcher.OnReceived -= subscriber;
		FriendLBEventDispatcher.OnReceivedAction();
		// Only the raise before unsubscribing counts: 1.
		Assert.Equal(1, received);
	}
	
	[Fact]
	public void SoundHoldersAndQuitDialog(){
		var music = Scene.Add<MusicBase>("MusicBase");
		var warning = Scene.Add<SoundBaseWarning>("SoundBaseWarning");
		Assert.Same(music, MusicBase.Instance);
		Assert.Same(warning, SoundBaseWarning.Instance);
		Assert.NotNull(warning._soundBase);
		// The scene is loaded again: the first copies stay.
		Scene.Add<MusicBase>("MusicBase");
		Scene.Add<SoundBaseWarning>("SoundBaseWarning");
		Assert.Same(music, MusicBase.Instance);
		Assert.Same(warning, SoundBaseWarning.Instance);
		
		var quit = Scene.Add<QuitGameManager>("QuitDialog");
		quit.CloseQuitGame();
		Assert.False(quit.gameObject.activeSelf);
		bool quitting = false;
		Action onQuit = () => quitting = true;
		Application.quitting += onQuit;
		quit.AcceptQuitGame();
		Application.quitting -= onQuit;
		Assert.True(quitting);
	}
}
