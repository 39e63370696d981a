// Stand-in for the licence server: it holds no licences, so every request is refused.
namespace Licensing
{
    public static class LicenceServer
    {
        public static bool HasLicence(string feature)
        {
            return false;
        }
    }
}
