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
        FriendsService.ForPlayer("asker").AddFriendAsync(AuthenticationService.Instance.PlayerId);

        var scene = Program.Load();

        Assert.Contains(FriendsService.Instance.Friends, friend => friend.Member.Id == "asker");
        Assert.Equal(FriendsService.Instance.Friends.Count, Rows(scene).Count);
        scene.FriendsUI.Refresh(FriendsService.ForPlayer("asker").Friends);
        var row = Assert.Single(Rows(scene));
        Assert.Equal(Color.green, row.GetComponent<Image>().color);
        Assert.Equal("Reading a book", row.GetComponent<TextMeshProUGUI>().text);
    }
}
