using UnityEngine;

/// <summary>
/// The promo settings: whether this is the mobile build, the promo image and where a tap on it
/// leads.
/// </summary>
public class LoadXML : MonoBehaviour {
	public static bool ForMobile;
	public static Texture2D promoImage;
	public static string imgLinkTo = "";
}
