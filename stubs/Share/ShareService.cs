// Stand-in for the social network's share service, which is not rebuilt: it records what it was
// asked to post and sends nothing.
using System.Collections.Generic;

public static class ShareService
{
	public static readonly List<string> posts = new List<string>();

	public static void Post(string message)
	{
		posts.Add(message);
	}
}
