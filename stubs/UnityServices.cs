// Stand-in for Unity's Core and Authentication services: no server; sign-in gives an ID kept for the run.
namespace Unity.Services.Core
{
    public static class UnityServices
    {
        public static Task InitializeAsync() => Task.CompletedTask;
    }
}

namespace Unity.Services.Authentication
{
    public class AuthenticationService
    {
        public static readonly AuthenticationService Instance = new();

        public string PlayerId;

        public Task SignInAnonymouslyAsync()
        {
            PlayerId ??= Guid.NewGuid().ToString();
            return Task.CompletedTask;
        }
    }
}
