// A plain stand-in for the display ad service's controller, not the service: it prints what it is
// asked to do. loadAd before initAdWithSectionId shows nothing.
using System;

public static class AdController
{
    public const string TYPE_DISPLAY = "display";
    private static string sectionId;

    public static void initAdWithSectionId(string id, string type)
    {
        sectionId = id;
        Console.WriteLine("leadbolt init " + id);
    }

    public static void loadAdToCache()
    {
        Console.WriteLine("leadbolt cached");
    }

    public static void loadAd()
    {
        Console.WriteLine(sectionId == null ? "leadbolt not initialised" : "leadbolt shown");
    }
}
