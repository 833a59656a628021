/// <summary>
/// Carries a lobby identifier string in one public field.
/// </summary>
internal class LobbyInvite
{
    public string lobbyId;
}
