/*
 * Sends a friend request to the player ID typed into the input field. It logs when the service
 * returns a pending friend-request relationship, and it logs relationship-service exceptions
 * instead of letting them propagate.
 */
using Unity.Services.Friends;
using Unity.Services.Friends.Exceptions;
using Unity.Services.Friends.Models;
using UnityEngine;

using TMPro;

public class AddFriendUI : MonoBehaviour
{
    [SerializeField] TMP_InputField PlayerID;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public async void AddFriend()
    {
        try
        {
            if(string.IsNullOrEmpty(PlayerID.text)) return;
            var outgoingRequest=await FriendsService.Instance.AddFriendAsync(PlayerID.text);
            // Any other returned relationship type passes without a log.
            if(outgoingRequest.Type == RelationshipType.FriendRequest)
            {
                Debug.Log("Friend request sent ");
            }
        }catch(RelationshipsServiceException ex)
        {
            Debug.Log(ex);
        }
    }
}
