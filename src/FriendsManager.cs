/*
 * A Unity component that holds a serialized parent transform and a private method that walks a
 * read-only list of friend relationships.
 */
using System.Collections.Generic;
using UnityEngine;

using Unity.Services.Friends;
using Unity.Services.Friends.Models;
using Unity.Services.Friends.Notifications;
using Unity.Services.Authentication;

using TMPro;
using Unity.Services.Core;
using Unity.Services.Friends.Options;

public class FriendsManager : MonoBehaviour
{
    [SerializeField] Transform ParentGroup;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void RefreshFriends(IReadOnlyList<Relationship> friends)
    {
        foreach(var f in friends)
        {

        }
    }
}
