using UnityEngine;

/// <summary>
/// The store's product ids: [0] no ads, [1] all crocodiles, [2] crocodiles and levels, [3] levels.
/// </summary>
public class OBMENOInApps {
	public static OBMENOInApps Instance = new OBMENOInApps();

	public string[] allSkus = {
		"com.daldalor.crocodilesimulator3d.noads",
		"com.daldalor.crocodilesimulator3d.unlockallcrocodiles",
		"com.daldalor.crocodilesimulator3d.unlockallcrocodilesandlevels",
		"com.daldalor.crocodilesimulator3d.unlockalllevels"
	};
}
