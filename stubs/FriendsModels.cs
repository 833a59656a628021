// Stand-in for Unity's Friends service: its models, notifications and exceptions.

namespace Unity.Services.Friends.Models
{
    public enum RelationshipType { FriendRequest, Friend }

    public enum PresenceAvailabilityOptions { Unknown, Online, Away, Busy }

    public class Relationship
    {
        public RelationshipType Type;
        public Member Member;
    }

    public class Member
    {
        public string Id;
        public Presence Presence;
    }

    public class Presence
    {
        public PresenceAvailabilityOptions Availability;
        internal object activity;

        public T GetActivity<T>() where T : class => activity as T;

        public override string ToString() => Availability.ToString();
    }
}

namespace Unity.Services.Friends.Notifications
{
    public interface IPresenceUpdatedEvent
    {
        Models.Presence Presence { get; }
    }

    public interface IRelationshipAddedEvent { }
}

namespace Unity.Services.Friends.Exceptions
{
    public class RelationshipsServiceException : Exception { }
}

namespace Unity.Services.Friends.Options { }
