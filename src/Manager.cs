/*
 * Starts the friends feature. Awake initializes Unity Services, signs in anonymously, initializes
 * the Friends service, and only then runs Init, because each step needs the earlier ones. Init
 * subscribes to presence and relationship-added events, fills the friends UI, and publishes this
 * player as Online with an activity. It then calls AddFriendAsync for each incoming friend
 * request, and every added relationship triggers a full UI refresh.
 */
using Unity.Services.Authentication;
using Unity.Services.Friends;
using Unity.Services.Friends.Models;
using UnityEngine;

using Unity.Services.Core;
using Unity.Services.Friends.Notifications;
using System;

public class Manager : MonoBehaviour
{
    [SerializeField] FriendsUI friendsUI;
    async void Awake()
    {
        await UnityServices.InitializeAsync();
        await AuthenticationService.Instance.SignInAnonymouslyAsync();
        await FriendsService.Instance.InitializeAsync();
        Init();
    }

    void presenceUpdated(IPresenceUpdatedEvent obj)
    {
        Debug.Log(obj.Presence);
    }

    private void Init()
    {
        Debug.Log("Initialized");
        FriendsService.Instance.PresenceUpdated += presenceUpdated;
        FriendsService.Instance.RelationshipAdded += relationshipAdded;
        Debug.Log(AuthenticationService.Instance.PlayerId);

        RefreshFriends();
        FriendsService.Instance.SetPresenceAsync(PresenceAvailabilityOptions.Online, new FriendActivity() { Activity = "Reading a book"});
        acceptfriends();
    }

    void acceptfriends()
    {
        Debug.Log(FriendsService.Instance.IncomingFriendRequests.Count);
        foreach (var request in FriendsService.Instance.IncomingFriendRequests)
        {
            FriendsService.Instance.AddFriendAsync(request.Member.Id);
        }
    }

    void relationshipAdded(IRelationshipAddedEvent obj)
    {
        RefreshFriends();
    }

    private void RefreshFriends()
    {
        friendsUI.Refresh(FriendsService.Instance.Friends);
        Debug.Log("Friends refreshed");

    }
}

/// <summary>
/// This activity payload is passed to SetPresenceAsync and read back by FriendsUI; it starts as an
/// empty string.
/// </summary>
internal class FriendActivity
{
    public string Activity;

    public FriendActivity()
    {
        this.Activity = "";
    }
}
