/*
 * Raises a static, argument-less notification for any subscribers, and fills one leaderboard row
 * with name, score and rank text, a stored id and an avatar loaded by a coroutine.
 */
using UnityEngine;
using UnityEngine.UI;

public class FriendLBEventDispatcher : MonoBehaviour
{
    public delegate void ReceivedAction();
    public static event ReceivedAction OnReceived;
    
    public static void OnReceivedAction(){

        // With no subscribers the event is null, and calling it would throw.
        if (OnReceived != null)
        {
            OnReceived();
        }
    }
}

public class FBLBItem : MonoBehaviour
{
    public Image pictureProfile;
    public Text _nameText, _scoreText, _rank;

    /// <summary>
    /// Only nameProf gets the initializer; idFriend stays null until SetId runs.
    /// </summary>
    public string idFriend, nameProf = string.Empty;

    private string newName = string.Empty;

    public void ResetData()
    {
        _nameText.text = string.Empty;
        _scoreText.text = string.Empty;
        _rank.text = string.Empty;
    }

    public void SetData(string name, string score, string rank)
    {
        _nameText.text = name;
        _scoreText.text = score;
        _rank.text = rank;
    }

    public void SetId(string id)
    {
        idFriend = id;
    }

    public void SetAvatar(string id)
    {
        // The coroutine runs on this component, so it stops if this object is disabled or
        // destroyed.
        StartCoroutine(FBController.LoadPictureEnumeratorByID(id, pictureProfile));
    }
}
