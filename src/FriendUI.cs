/*
 * Shows one friend's row by tinting an image according to presence availability and setting a text
 * label to the friend's activity string, both through InitializeFriendUI.
 */
using TMPro;
using Unity.Services.Friends.Models;
using UnityEngine;
using UnityEngine.UI;

public class FriendUI : MonoBehaviour
{
    [SerializeField] Button block;
    [SerializeField] Button removeFriend;
    [SerializeField] Image presenceColor;
    [SerializeField] TextMeshProUGUI playerActivity;

    public void InitializeFriendUI(PresenceAvailabilityOptions options, string activity)
    {
        presenceColor.color = PresenceColor(options);
        playerActivity.text = activity;
    }

    /// <summary>
    /// Online maps to green, Away to blue and Busy to red; any other availability value falls back
    /// to white.
    /// </summary>
    Color PresenceColor(PresenceAvailabilityOptions options)
    {
        switch(options)
        {
            case PresenceAvailabilityOptions.Online:
                return Color.green;
            case PresenceAvailabilityOptions.Away:
                return Color.blue;
            case PresenceAvailabilityOptions.Busy:
                return Color.red;
                default:
                return Color.white;
        }
    }
}
