// The start: does the engine's part, building the scene, then clicks Add Friend for each ID given.
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What callers drive after Load: the friends list, the object whose transform holds its rows, and
/// the add-friend form with its ID field.
/// </summary>
public record Scene(FriendsUI FriendsUI, GameObject Container, AddFriendUI AddFriendUI, TMP_InputField PlayerID);

public static class Program
{
    /// <summary>
    /// Matches non-public instance members, used both for the serialized fields and for Awake.
    /// </summary>
    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic;

    public static Scene Load()
    {
        var row = new GameObject();
        // The row gets no parent, so it never counts among the container's rows.
        Serialize(row.AddComponent<FriendUI>(), ("presenceColor", row.AddComponent<Image>()), ("playerActivity", row.AddComponent<TextMeshProUGUI>()));
        var container = new GameObject();
        var screen = new GameObject();
        var friendsUI = Serialize(screen.AddComponent<FriendsUI>(), ("Container", container), ("FriendObjectTemplate", row));
        var playerID = screen.AddComponent<TMP_InputField>();
        var addFriendUI = Serialize(screen.AddComponent<AddFriendUI>(), ("PlayerID", playerID));
        var manager = Serialize(screen.AddComponent<Manager>(), ("friendsUI", friendsUI));
        // Runs only after every field is set, because the stub engine calls no Awake itself.
        typeof(Manager).GetMethod("Awake", Fields).Invoke(manager, null);
        return new Scene(friendsUI, container, addFriendUI, playerID);
    }

    /// <summary>
    /// Looks up fields declared on T only; a wrong name gives a null FieldInfo, and the SetValue
    /// call then throws NullReferenceException.
    /// </summary>
    static T Serialize<T>(T component, params (string Name, object Value)[] fields)
    {
        foreach (var (name, value) in fields)
            typeof(T).GetField(name, Fields).SetValue(component, value);
        return component;
    }

    static void Main(string[] args)
    {
        var scene = Load();
        foreach (var id in args)
        {
            scene.PlayerID.text = id;
            scene.AddFriendUI.AddFriend();
        }
    }
}
