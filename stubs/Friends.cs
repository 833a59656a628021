// Stand-in for Unity's Friends service: a friends server kept in memory for every player of this process.
using Unity.Services.Authentication;
using Unity.Services.Friends.Exceptions;
using Unity.Services.Friends.Models;
using Unity.Services.Friends.Notifications;

namespace Unity.Services.Friends;

public class FriendsService
{
    static readonly Dictionary<string, FriendsService> players = new();

    readonly string id;
    readonly List<string> friends = new();
    readonly List<string> incoming = new();
    Presence presence = new();

    FriendsService(string id) => this.id = id;

    public static FriendsService Instance => ForPlayer(AuthenticationService.Instance.PlayerId);

    // Stand-in only: the service as another player sees it.
    public static FriendsService ForPlayer(string playerId) =>
        players.TryGetValue(playerId, out var service) ? service : players[playerId] = new FriendsService(playerId);

    public event Action<IPresenceUpdatedEvent> PresenceUpdated;
    public event Action<IRelationshipAddedEvent> RelationshipAdded;

    public IReadOnlyList<Relationship> Friends => friends.Select(f => Relationship(RelationshipType.Friend, f)).ToList();

    public IReadOnlyList<Relationship> IncomingFriendRequests => incoming.Select(f => Relationship(RelationshipType.FriendRequest, f)).ToList();

    /// <summary>
    /// Does nothing here; the real service sets up its connection to Unity's backend before other
    /// calls work.
    /// </summary>
    public Task InitializeAsync() => Task.CompletedTask;

    public Task<Relationship> AddFriendAsync(string memberId)
    {
        if (memberId == id)
            return Task.FromException<Relationship>(new RelationshipsServiceException());
        var other = ForPlayer(memberId);
        var type = RelationshipType.Friend;
        if (incoming.Remove(memberId))
        {
            friends.Add(memberId);
            other.friends.Add(id);
        }
        else if (!friends.Contains(memberId))
        {
            type = RelationshipType.FriendRequest;
            if (!other.incoming.Contains(id))
                other.incoming.Add(id);
        }
        RelationshipAdded?.Invoke(new Notification());
        other.RelationshipAdded?.Invoke(new Notification());
        return Task.FromResult(Relationship(type, memberId));
    }

    public Task SetPresenceAsync<T>(PresenceAvailabilityOptions availability, T activity) where T : class
    {
        presence = new Presence { Availability = availability, activity = activity };
        foreach (var friend in friends)
            ForPlayer(friend).PresenceUpdated?.Invoke(new Notification { Presence = presence });
        return Task.CompletedTask;
    }

    static Relationship Relationship(RelationshipType type, string memberId) =>
        new() { Type = type, Member = new Member { Id = memberId, Presence = ForPlayer(memberId).presence } };

    class Notification : IPresenceUpdatedEvent, IRelationshipAddedEvent
    {
        public Presence Presence { get; init; }
    }
}
