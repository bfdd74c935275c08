// Stand-in for the Google Play Games plug-in, a sign-in service that is not rebuilt: only the types
// that the plug-in's files in src/GooglePlayGames name. No job calls them; they only have to exist.
namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }

    public class TurnBasedMatch
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public interface OnStateLoadedListener
    {
    }
}
