// A stand-in for the Google Play billing plug-in. It answers unpaid: a purchase is refused and
// nothing is bought. Only a test's own call sets paid; then the bought sku is reported to
// purchaseSucceeded.
using System;
using UnityEngine;

public class GoogleIAB
{
	public static bool paid;
	public static event Action<string> purchaseSucceeded;

	public static void purchaseProduct(string sku)
	{
		if (!paid)
		{
			Debug.Log("billing: purchase of " + sku + " refused, unpaid");
			return;
		}
		Debug.Log("billing: bought " + sku);
		if (purchaseSucceeded != null) purchaseSucceeded(sku);
	}
}
