using UnityEngine;

/// <summary>
/// The game's in-app products. Made on first use; from then on it records what billing reports as
/// bought.
/// </summary>
public class OBMENOInApps {
	static OBMENOInApps instance;
	// Placeholder product ids. Index 2 unlocks all levels.
	public string[] allSkus = { "product_0", "product_1", "unlock_all_levels" };

	public static OBMENOInApps Instance {
		get {
			if(instance==null)
			{
				instance=new OBMENOInApps();
			}
			return instance;
		}
	}

	OBMENOInApps () {
		GoogleIAB.purchaseSucceeded += OnPurchaseSucceeded;
	}

	/// <summary>
	/// 10 is the number of levels on the level select screen.
	/// </summary>
	void OnPurchaseSucceeded (string sku) {
		if(sku==allSkus[2])
		{
			PlayerPrefs.SetInt("isUnlockAllLevelsSuccessful",1);
			PlayerPrefs.SetInt("unlockLevels",10);
		}
	}
}
