// Stand-in for XNA's Microsoft.Xna.Framework.Net (Xbox LIVE networking), which MonoGame does not
// have. The game only imports the namespace; a namespace needs one type to be seen from outside.
namespace Microsoft.Xna.Framework.Net
{
    internal static class NetworkSession
    {
    }
}
