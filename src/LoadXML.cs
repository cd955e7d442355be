using UnityEngine;
using System;
using System.IO;
using System.Xml;

/// <summary>
/// Reads the promo settings at Awake: whether this is the mobile build, the promo image and where
/// a tap on it leads.
/// </summary>
public class LoadXML : MonoBehaviour {
	public static bool ForMobile;
	public static Texture2D promoImage;
	public static string imgLinkTo = "";
	// The settings file, beside the game's files; the image it names sits beside it.
	public string settingsFile = "Promo/promo.xml";

	void Awake () {
		string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settingsFile);
		XmlDocument settings = new XmlDocument();
		settings.Load(path);
		ForMobile = settings.SelectSingleNode("promo/forMobile").InnerText == "yes";
		string image = settings.SelectSingleNode("promo/image").InnerText;
		promoImage = null;
		if (image != "") {
			promoImage = new Texture2D(2, 2);
			promoImage.LoadImage(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(path), image)));
		}
		imgLinkTo = settings.SelectSingleNode("promo/link").InnerText;
	}
}
