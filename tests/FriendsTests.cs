/*
 * Drives the scene from Program.Load against the in-memory friends service, acting as other
 * players through ForPlayer. Each test sets up relationships or presence on the service, acts
 * through the Scene's UI objects, then checks the container's rows, their colours and text, or the
 * console.
 */
using TMPro;
using Unity.Services.Authentication;
using Unity.Services.Friends;
using Unity.Services.Friends.Models;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the stand-ins keep every player, and this player's ID, for the whole run.
public class FriendsTests
{
    static List<GameObject> Rows(Scene scene) => scene.Container.transform.Select(row => row.gameObject).ToList();

    [Fact]
    public void StartAcceptsIncomingRequestsAndSetsPresence()
    {
        AuthenticationService.Instance.SignInAnonymouslyAsync();
        // Sent before Load, so the startup code finds it among this player's incoming requests and
        // must turn it into a friendship.
        FriendsService.ForPlayer("asker").AddFriendAsync(AuthenticationService.Instance.PlayerId);

        var scene = Program.Load();

        Assert.Contains(FriendsService.Instance.Friends, friend => friend.Member.Id == "asker");
        Assert.Equal(FriendsService.Instance.Friends.Count, Rows(scene).Count);
        // The asker's list holds only this player, so the one row shows this player's own
        // presence.
        scene.FriendsUI.Refresh(FriendsService.ForPlayer("asker").Friends);
        var row = Assert.Single(Rows(scene));
        Assert.Equal(Color.green, row.GetComponent<Image>().color);
        Assert.Equal("Reading a book", row.GetComponent<TextMeshProUGUI>().text);
    }

    [Fact]
    public void AddFriendSendsARequestButNotForAnEmptyOrOwnID()
    {
        var scene = Program.Load();
        var me = AuthenticationService.Instance.PlayerId;

        foreach (var id in new[] { "requested", "", me })
        {
            scene.PlayerID.text = id;
            scene.AddFriendUI.AddFriend();
        }

        Assert.Equal(me, Assert.Single(FriendsService.ForPlayer("requested").IncomingFriendRequests).Member.Id);
        // Reading the "" service creates it empty, so an empty list proves the blank ID sent
        // nothing.
        Assert.Empty(FriendsService.ForPlayer("").IncomingFriendRequests);
    }

    [Fact]
    public void RefreshShowsARowPerFriendColouredByAvailability()
    {
        var scene = Program.Load();
        var player = FriendsService.ForPlayer("popular");
        foreach (var (id, availability) in new[] { ("away", PresenceAvailabilityOptions.Away), ("busy", PresenceAvailabilityOptions.Busy), ("silent", default) })
        {
            // The reply below accepts this request, so each pair become mutual friends; silent
            // keeps Availability Unknown.
            player.AddFriendAsync(id);
            FriendsService.ForPlayer(id).AddFriendAsync("popular");
            if (availability != default)
                FriendsService.ForPlayer(id).SetPresenceAsync<object>(availability, null);
        }
        FriendsService.ForPlayer("pending").AddFriendAsync("popular");
        var relationships = player.Friends.Concat(player.IncomingFriendRequests).ToList();

        scene.FriendsUI.Refresh(relationships);
        scene.FriendsUI.Refresh(relationships);

        // Three colours for four relationships: the pending request gets no row, the repeated
        // Refresh adds none, and Away, Busy and Unknown give blue, red and white.
        Assert.Equal(new[] { Color.blue, Color.red, Color.white }, Rows(scene).Select(row => row.GetComponent<Image>().color));
        Assert.All(Rows(scene), row => Assert.Equal("", row.GetComponent<TextMeshProUGUI>().text));
    }

    [Fact]
    public void AnAcceptedRequestAddsARowAndAPresenceChangeIsLogged()
    {
        var scene = Program.Load();
        var rows = Rows(scene).Count;
        scene.PlayerID.text = "accepter";
        scene.AddFriendUI.AddFriend();
        var log = new StringWriter();
        // Captured from here, because Debug.Log writes to Console.
        Console.SetOut(log);

        // Accepting fires RelationshipAdded for this player too, which must add the row; the Busy
        // presence then reaches this player as a friend.
        FriendsService.ForPlayer("accepter").AddFriendAsync(AuthenticationService.Instance.PlayerId);
        FriendsService.ForPlayer("accepter").SetPresenceAsync<object>(PresenceAvailabilityOptions.Busy, null);

        Assert.Equal(rows + 1, Rows(scene).Count);
        Assert.Contains("Busy", log.ToString());
    }
}
