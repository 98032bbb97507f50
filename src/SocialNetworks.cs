using System;
using UnityEngine;
/// <summary>
/// Shares a link with its text through the phone's browser.
/// </summary>
public static class SocialNetworks {
	public static void ShareURL (string text, string url) {
		Application.OpenURL ("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString (text) + "&url=" + Uri.EscapeDataString (url));
	}
}
