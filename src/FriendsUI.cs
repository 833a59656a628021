/*
 * Rebuilds the on-screen friends list. Refresh first clears every child under Container, then
 * instantiates one FriendObjectTemplate copy for each relationship of type Friend. It hands each
 * copy's FriendUI the presence availability and activity text.
 */
using System.Collections.Generic;
using Unity.Services.Friends.Models;
using UnityEngine;

public class FriendsUI : MonoBehaviour
{
    [SerializeField] GameObject Container;
    [SerializeField] GameObject FriendObjectTemplate;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Refresh(IReadOnlyList<Relationship> friends)
    {
        ClearFriends();
        Debug.Log(friends.Count);
        foreach(var friend in friends)
        {
            if(friend.Type == RelationshipType.Friend) {
                // A null activity is shown as an empty string.
                var activity = friend.Member.Presence.GetActivity<FriendActivity>();
                var newFriend = Instantiate(FriendObjectTemplate,Container.transform);
                newFriend.GetComponent<FriendUI>().InitializeFriendUI(friend.Member.Presence.Availability,activity==null?"":activity.Activity);
            }
            
        }
    }

    void ClearFriends()
    {
        foreach(Transform childOfContainer in Container.GetComponentInChildren<Transform>())
        {
            // Unity defers Destroy until the end of the frame, so old rows still exist while
            // Refresh adds the new ones.
            Destroy(childOfContainer.gameObject);
        }
    }
}
