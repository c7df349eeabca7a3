// Stand-in for the InMobi ad plug-in: no network and no ads. It keeps the one banner that shows and
// prints each change, so that the start and the tests can see it.
using System;
using System.Collections.Generic;

public enum InMobiAdPosition { BottomCenter }

public static class InMobiAndroid
{
    public static string session;
    // The place and size of the banner that shows, or null.
    public static string banner;

    public static void startSession(string appId, Dictionary<string, string> parameters) => session = appId;

    public static void createBanner(InMobiAdPosition position, string appId, long slotId, int width, int height, int refreshInterval)
    {
        banner = position + " " + width + "x" + height;
        Console.WriteLine("banner shows: " + banner);
    }

    public static void destroyBanner()
    {
        banner = null;
        Console.WriteLine("banner removed");
    }
}
