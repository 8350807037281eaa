// Stand-in for the GeckoFx browser engine, which no registry serves: only the members the program calls.
namespace Gecko
{
    public class GeckoDocument
    {
    }
}
