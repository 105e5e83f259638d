using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// Reads the game's settings XML in Awake, before any Start of the start scene runs. The file is
/// the settings.xml shipped beside the game unless the GAME_SETTINGS setting names another.
/// </summary>
public class LoadXML : MonoBehaviour
{
	// Page names that runActions is called with, and the action names the page lists hold.
	public static string MENU_page = "MENU";
	public static string INGAME_page = "INGAME";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE";
	public static string LEVELFAIL_page = "LEVELFAIL";
	public static string ACTION_Admob = "admob";
	public static string ACTION_Chart = "chartboost";
	public static string ACTION_Rate = "rate";
	public static string ACTION_Promo = "promo";

	public static bool ForMobile;
	public static string ADMOB_ID;
	public static string CHARTBOOST_ID;
	public static string CHARTBOOST_ID2;
	public static float AdmobTimer;
	public static int AdmobMaxReq;
	public static bool popUpRequire;
	public static string imgPromoPath;
	public static string imgPromoLinkTo;
	public static string imgLinkTo;
	public static string moreGamesLink;
	public static Texture2D promoImage;
	public static List<string> MENUfs;
	public static List<string> INGAMEfs;
	public static List<string> LEVELCOMPLETEfs;
	public static List<string> LEVELFAILfs;

	void Awake ()
	{
		XmlDocument xml = new XmlDocument();
		xml.Load(Environment.GetEnvironmentVariable("GAME_SETTINGS") ?? Path.Combine(AppContext.BaseDirectory, "settings.xml"));
		XmlElement settings = xml.DocumentElement;

		ForMobile = bool.Parse(settings["ForMobile"].InnerText);
		ADMOB_ID = settings["ADMOB_ID"].InnerText;
		CHARTBOOST_ID = settings["CHARTBOOST_ID"].InnerText;
		CHARTBOOST_ID2 = settings["CHARTBOOST_ID2"].InnerText;
		AdmobTimer = float.Parse(settings["AdmobTimer"].InnerText);
		AdmobMaxReq = int.Parse(settings["AdmobMaxReq"].InnerText);
		popUpRequire = bool.Parse(settings["popUpRequire"].InnerText);
		imgPromoPath = settings["imgPromoPath"].InnerText;
		imgPromoLinkTo = settings["imgPromoLinkTo"].InnerText;
		imgLinkTo = settings["imgLinkTo"].InnerText;
		moreGamesLink = settings["moreGamesLink"].InnerText;

		MENUfs = actions(settings, MENU_page);
		INGAMEfs = actions(settings, INGAME_page);
		LEVELCOMPLETEfs = actions(settings, LEVELCOMPLETE_page);
		LEVELFAILfs = actions(settings, LEVELFAIL_page);

		// The start screen's promo image, when the settings name one.
		promoImage = null;
		string promo = settings["promoImage"].InnerText;
		if (promo != "")
		{
			WWW www = new WWW(promo);
			if (www.error == null)
				promoImage = www.texture;
			else
				print("promo image not loaded: " + www.error);
		}
	}

	// A page's actions, in order: <page name="MENU"><action>admob</action>...</page>
	List<string> actions (XmlElement settings, string page)
	{
		List<string> list = new List<string>();
		foreach (XmlNode action in settings.SelectNodes("page[@name='" + page + "']/action"))
			list.Add(action.InnerText);
		return list;
	}
}
