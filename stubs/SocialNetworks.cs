// Stand-in for the share plug-in's SocialNetworks class, which can't be had here. It opens no
// share sheet: it writes the call and its arguments to standard output.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine($"SocialNetworks.ShareURL({title}, {url})");
    }
}
