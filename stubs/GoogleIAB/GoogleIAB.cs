// Google Play billing: a plain stand-in that records init. No purchase is ever made here (unpaid).
using UnityEngine;

public static class GoogleIAB
{
	public static void init(string publicKey) => Engine.Effect("GoogleIAB.init", publicKey);
}
