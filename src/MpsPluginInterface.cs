/*
 * Turns game events into JSON payloads and hands them to MpsPluginScript, which forwards them to
 * Java code on Android. Each method builds a fresh JSONObject whose keys are MPSProperty enum
 * member names taken through Enum.GetName, so renaming an enum member changes the key that is
 * sent. Numeric arguments arrive as strings and are parsed with Int32.TryParse, and any text that
 * is null, empty, fractional, non-numeric or outside int range becomes 0. Every record method
 * except Chapter sends through MPSDataSend, where a MPSProperty.DataSend member name picks the
 * Java method to call. Chapter goes through MPSChapter instead, and the setup and page methods
 * pass their arguments straight on. The class keeps no state of its own.
 */
using UnityEngine;
using System;

public class MpsPluginInterface {
	/// <summary>
	/// Passes straight to MpsPluginScript.MPSQueueStart, which calls a static start method on the
	/// Java side; it takes no argument and returns nothing.
	/// </summary>
	public static void MPSQueueStart()
	{
		MpsPluginScript.MPSQueueStart();
	}

	//세팅
	public static void SetGameCode(String pPrameters)
	 {
		// Passes the game code unchanged to MpsPluginScript, which sets it on the Java base-info
		// class; SetGameShortName and SetGamePlayMode below take the same route.
		MpsPluginScript.SetGameCode(pPrameters);
	}

	public static void SetGameShortName(String pPrameters)
	{
		MpsPluginScript.SetGameShortName(pPrameters);
	}

	/// <summary>
	/// Play mode is an int here, unlike the two string setters, and it reaches the Java setter as
	/// an int argument.
	/// </summary>
	public static void SetGamePlayMode(int pPrameters)
	{
		MpsPluginScript.SetGamePlayMode(pPrameters);
	}

	/// <summary>
	/// 여기서부디 MPS API호출 메소드 *
	/// </summary>
	/// 공통
	/// <summary>
	/// MPSinstall Activity ENter
	/// </summary>

	public static void MPSInstall()
	{
		// Delegates the install call, but MpsPluginScript queues the Java work on the Android UI
		// thread, so this returns before that work runs.
		MpsPluginScript.MPSInstall();
	}

	/// <summary>
	/// MPS GCM TOKEN
	/// </summary>
	public static void MPSSetToken()
	{
		// Delegates token registration, and MpsPluginScript hands the application context to a
		// Java static method.
		MpsPluginScript.MPSSetToken();
	}

	/// <summary>
	/// Converts the rank text to an int before forwarding, because MpsPluginScript.MPSCommunity
	/// takes an int rank; the other four strings pass through unchanged.
	/// </summary>
	public static void MPSCommunity(String pCusID, String pNickName, String pCusRank, String pChracterID, String pChapterID)
	{
		int temppCusRank = 0;
		
		// For example, "15" gives 15, while "", null, "15.0" and "abc" all give 0, and the page is
		// still opened.
		if (!Int32.TryParse(pCusRank, out temppCusRank)) {
			temppCusRank = 0;
		}
		
		MpsPluginScript.MPSCommunity(pCusID, pNickName, temppCusRank, pChracterID, pChapterID);
	}
	
	/// <summary>
	/// Only the nickname is forwarded, and MpsPluginScript wraps it in a JSON object whose
	/// TargetPage is HELP.
	/// </summary>
	public static void MPSCSPage(String pNickName)
	{
		MpsPluginScript.MPSCSPage(pNickName);
	}
	
	/// <summary>
	/// 이벤트
	/// </summary>
	
	public static void MPSEventPageClick()
	{
		// Both event methods take no input and differ only in the TargetPage value that
		// MpsPluginScript writes into the JSON.
		MpsPluginScript.MPSEventPageClick();
	}
	public static void MPSEventPageAuto()
	{
		MpsPluginScript.MPSEventPageAuto();
	}
	
	/// <summary>
	/// 유저
	/// </summary>
	public static void CustomerCreate(String pCusID, String pNickName, String pLevel)
	{	
		// All three fields are always written, even when null or empty, and pLevel goes under the
		// CustomerRank key as raw text without being parsed.
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Customer), MPSProperty.Customer.CustomerID), pCusID);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Customer), MPSProperty.Customer.CustomerName), pNickName);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Customer), MPSProperty.Customer.CustomerRank), pLevel);
		
		string paramObect = sendObject.ToString();
		
		// MPSCustomerCreate is one of the two DataSend names that MPSDataSend pairs with the
		// application context, so this enum member name must keep matching that string check.
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSCustomerCreate), paramObect);
	}
	
	/// <summary>
	/// Sends only name and rank, with no customer ID field, and the level stays a string as in
	/// CustomerCreate.
	/// </summary>
	public static void CustomerUpdate(String pNickName, String pLevel)
	{
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Customer), MPSProperty.Customer.CustomerName), pNickName);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Customer), MPSProperty.Customer.CustomerRank), pLevel);
		
		string paramObect = sendObject.ToString();

		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSCustomerUpdate), paramObect);
	}
	
	/// <summary>
	/// Sends the customer ID under the MPSAppStart name, which is the other name that MPSDataSend
	/// passes along with the application context.
	/// </summary>
	public static void Login(String pCusID)
	{
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Customer), MPSProperty.Customer.CustomerID), pCusID);
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSAppStart), paramObect);
	}
	
	/// <summary>
	/// 캐릭터
	/// </summary>
	
	public static void ChracterCreate(String pChracterID, String pChracterName, String pLevel, String pClass, String pLimit, JSONObject pSkillsArray)
	{
		// The limit is parsed up front but only added when pLimit is non-empty, so a non-numeric
		// limit such as "x" is still sent, as 0.
		int templimit = 0;
		
		if (!Int32.TryParse(pLimit, out templimit)) {
			templimit = 0;
		}
		
		var sendObject = new JSONObject();
		// ActionName marks the operation in the payload: Create here, Up in ChracterUpdate and
		// Erase in ChracterErase, each also sent under its own DataSend name.
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.ActionName), "Create");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterID), pChracterID);
		if (!String.IsNullOrEmpty(pChracterName)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterName), pChracterName);
		}
		// Level is always written as the raw string, even if it is empty, while name and class are
		// left out when null or empty.
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterLevel), pLevel);
		if (!String.IsNullOrEmpty(pClass)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterClass), pClass);	
		}
		if (!String.IsNullOrEmpty(pLimit)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterLimit), templimit);
		}
		
		// Skills are attached as a nested JSON value only when non-null, and an empty JSONObject
		// is still attached.
		if (pSkillsArray != null) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterSkills), pSkillsArray);
		}
		
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSCharacterInfoCreate), paramObect);
	}
	
	/// <summary>
	/// Unlike ChracterCreate, every field except the ID is optional here and there is no skills
	/// parameter, so the payload holds only the fields supplied.
	/// </summary>
	public static void ChracterUpdate(String pChracterID, String pChracterName, String pLevel, String pClass, String pLimit)
	{
		int templimit = 0;
		
		if (!Int32.TryParse(pLimit, out templimit)) {
			templimit = 0;
		}
		
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.ActionName), "Up");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterID), pChracterID);
		if (!String.IsNullOrEmpty(pChracterName)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterName), pChracterName);
		}
		if (!String.IsNullOrEmpty(pLevel)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterLevel), pLevel);
		}
		if (!String.IsNullOrEmpty(pClass)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterClass), pClass);	
		}
		// For example, pLimit "5" adds CharacterLimit 5, pLimit "" leaves the key out, and pLimit
		// "five" adds 0.
		if (!String.IsNullOrEmpty(pLimit)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterLimit), templimit);
		}
		
	
		string paramObect = sendObject.ToString();

		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSCharacterInfoUpdate), paramObect);
	}
	
	public static void ChracterErase(String pChracterID)
	{
		// Erase carries only the action and the character ID, and the ID is written even if null
		// or empty.
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.ActionName), "Erase");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Character), MPSProperty.Character.CharacterID), pChracterID);
		
		string paramObect = sendObject.ToString();

		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSCharacterInfoErase), paramObect);
	}
	
	/// <summary>
	/// 챕터
	/// </summary>
	public static void Chapter(String pChapterID, String pTakeLevel, String pChapterName, JSONObject pTakeConditionsArray, JSONObject pCharactersArray, String pCustomerRank, String pUseYN)
	{
		// Chapter data is parsed the same way as the other records, but it leaves through
		// MpsPluginScript.MPSChapter, which opens a Java page instead of calling MPSDataSend.
		int temppTakeLevel = 0;
		
		if (!Int32.TryParse(pTakeLevel, out temppTakeLevel)) {
			temppTakeLevel = 0;
		}
		
		int temppCustomerRank = 0;
		
		if (!Int32.TryParse(pCustomerRank, out temppCustomerRank)) {
			temppCustomerRank = 0;
		}
		
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.ChapterID), pChapterID);
		// TakeLevel is always sent as an int, and it is 0 when pTakeLevel cannot be parsed.
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.TakeLevel), temppTakeLevel);
		
		if(!String.IsNullOrEmpty(pChapterName)){
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.ChapterName), pChapterName);
		}
		
		if(pTakeConditionsArray != null){
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.TakeConditions), pTakeConditionsArray);
		}
		
		if(pCharactersArray != null){
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.Characters), pCharactersArray);
		}
		
		// CustomerRank is optional: a null or empty string leaves it out, while a non-numeric one
		// sends 0.
		if(!String.IsNullOrEmpty(pCustomerRank)){
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.CustomerRank), temppCustomerRank);
		}
		
		// NavigationUseYN defaults to Y when null or empty, and any other text, not only N, is
		// passed on unchanged.
		if(String.IsNullOrEmpty(pUseYN)){
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.NavigationUseYN), "Y");
		}else{
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Chapter), MPSProperty.Chapter.NavigationUseYN), pUseYN);
		}
		
		string paramObect = sendObject.ToString();

		MpsPluginScript.MPSChapter(paramObect);
	}

	/// <summary>
	/// 아이템
	/// </summary>
	public static void ItemGet(String pItemID, String pItemLevel, String pItemCount, String pItemName, String pChracterID, String pCategory)
	{
		// Count and level are both parsed to ints and always sent, so missing values appear as 0
		// instead of being dropped.
		int temppItemCount = 0;
		
		if (!Int32.TryParse(pItemCount, out temppItemCount)) {
			temppItemCount = 0;
		}
		
		int temppItemLevel = 0;
		
		if (!Int32.TryParse(pItemLevel, out temppItemLevel)) {
			temppItemLevel = 0;
		}
		
		var sendObject = new JSONObject();
		// Get and Dump use the same Item keys and differ in ActionName and DataSend name, and only
		// Get can also carry a name and a category.
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ActionName), "Get");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ItemID), pItemID);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ItemLevel), temppItemLevel);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ItemCount), temppItemCount);
		
		if (!String.IsNullOrEmpty(pItemName)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ItemName), pItemName);
		}
		
		if (!String.IsNullOrEmpty(pChracterID)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.CharacterID), pChracterID);	
		}
		
		if (!String.IsNullOrEmpty(pCategory)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.Category), pCategory);	
		}
		
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSItemGet), paramObect);
	}
	
	public static void ItemDump(String pItemID, String pItemLevel, String pItemCount, String pChracterID)
	{
		// Dump is Get without name or category; count and level are still required ints, and the
		// character ID stays optional.
		int temppItemCount = 0;
		
		if (!Int32.TryParse(pItemCount, out temppItemCount)) {
			temppItemCount = 0;
		}
		
		int temppItemLevel = 0;
		
		if (!Int32.TryParse(pItemLevel, out temppItemLevel)) {
			temppItemLevel = 0;
		}
		
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ActionName), "Dump");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ItemID), pItemID);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ItemLevel), temppItemLevel);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.ItemCount), temppItemCount);
		
		if (!String.IsNullOrEmpty(pChracterID)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Item), MPSProperty.Item.CharacterID), pChracterID);	
		}
		
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSItemDump), paramObect);
	}

	/// <summary>
	/// 스킬
	/// </summary>
	public static void SkillGet(String pSkillID, String pSkillLevel, String pSkillName, String pChracterID)
	{
		// Skill level always goes out as an int, while only the name and the character ID are
		// optional.
		int temppSkillLevel = 0;
		
		if (!Int32.TryParse(pSkillLevel, out temppSkillLevel)) {
			temppSkillLevel = 0;
		}
		
		var sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.ActionName), "Get");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.SkillID), pSkillID);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.SkillLevel), temppSkillLevel);
		
		if (!String.IsNullOrEmpty(pSkillName)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.SkillName), pSkillName);
		}
		
		if (!String.IsNullOrEmpty(pChracterID)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.CharacterID), pChracterID);	
		}
		
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSSkillGet), paramObect);
	}
	
	public static void SkillUpdate(String pSkillID, String pSkillLevel, String pChracterID)
	{
		int temppSkillLevel = 0;
		
		if (!Int32.TryParse(pSkillLevel, out temppSkillLevel)) {
			temppSkillLevel = 0;
		}
		
		var sendObject = new JSONObject();
		// Up uses the same keys as SkillGet minus the name, and the level is parsed and always
		// written the same way.
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.ActionName), "Up");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.SkillID), pSkillID);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.SkillLevel), temppSkillLevel);
		
		if (!String.IsNullOrEmpty(pChracterID)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.CharacterID), pChracterID);	
		}
		
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSSkillUpdate), paramObect);
	}
	
	public static void SkillDump(String pSkillID, String pChracterID)
	{
		var sendObject = new JSONObject();
		// Dump needs only the skill ID, so no level is parsed or sent.
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.ActionName), "Dump");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.SkillID), pSkillID);
		
		if (!String.IsNullOrEmpty(pChracterID)) {
			sendObject.AddField(Enum.GetName(typeof(MPSProperty.Skill), MPSProperty.Skill.CharacterID), pChracterID);	
		}
		
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSSkillDump), paramObect);
	}
	/// <summary>
	/// 결제
	/// </summary>
	public static void PayCharge(String pChargeMoney, String pPointKind, String pPoint)
	{
		// Only Point is parsed, while ChargeMoney and PointKind stay strings, so a charge amount
		// such as "1.99" is sent exactly as given.
		int temppPoint = 0;
		
		if (!Int32.TryParse(pPoint, out temppPoint)) {
			temppPoint = 0;
		}
		
		JSONObject sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.ActionName), "Charge");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.ChargeMoney), pChargeMoney);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.PointKind), pPointKind);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.Point), temppPoint);
		
		string paramObect = sendObject.ToString();
		
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSPayCharge), paramObect);
	}
	public static void PayUse(String pPointKind, String pPoint, String pItemID, String pItemCount)
	{
		// Point and item count are parsed to ints, while point kind and item ID stay strings, and
		// all four keys are always written.
		int temppPoint = 0;
		
		if (!Int32.TryParse(pPoint, out temppPoint)) {
			temppPoint = 0;
		}
		
		int temppItemCount = 0;
		
		if (!Int32.TryParse(pItemCount, out temppItemCount)) {
			temppItemCount = 0;
		}
		
		JSONObject sendObject = new JSONObject();
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.ActionName), "Use");
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.PointKind), pPointKind);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.Point), temppPoint);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.ItemID), pItemID);
		sendObject.AddField(Enum.GetName(typeof(MPSProperty.Pay), MPSProperty.Pay.ItemCount), temppItemCount);
		
		string paramObect = sendObject.ToString();
		
		// MPSPayUse is not one of the two context names in MPSDataSend, so the Java method
		// receives only the JSON text.
		MpsPluginScript.MPSDataSend(Enum.GetName(typeof(MPSProperty.DataSend), MPSProperty.DataSend.MPSPayUse), paramObect);
	}
}
