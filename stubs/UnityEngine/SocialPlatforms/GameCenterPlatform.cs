// Stand-in for Unity's UnityEngine.SocialPlatforms.GameCenter namespace (imported by UIVideoAdItem; nothing in it is called).
namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
    }
}
