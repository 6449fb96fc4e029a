/*
 * Drives a Unity demo screen that sends account, character, quest, item, skill and point data to
 * the MpsPluginInterface and MpsPluginScript plugin calls, one button handler per action. Start
 * sets up the game identity and play mode and looks up the shared txtMessage field; every handler
 * then writes a status or validation message to it. Identity values move between scenes through
 * PlayerPrefs: account creation writes CUSTID, NICKNAME and CUSTRANK, and later handlers such as
 * login, update, community and CS page read them back and stop early if they are missing. Most
 * handlers read their input from UI objects found by name with GameObject.Find at click time, so
 * each scene must contain the objects its handlers name.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using System;

/// <summary>
/// Its public parameterless onClick_ methods have the shape that Unity UI button click events can
/// call, and several scenes appear to share this one component, each using the handlers whose
/// objects it contains.
/// </summary>
public class MPSSample:MonoBehaviour {


	public Camera camera;

	/// <summary>
	/// Shared status line written by every handler; it is found in Start, so handlers must not run
	/// before Start, or the write throws a NullReferenceException.
	/// </summary>
	private InputField txtMessage;

	private float shake = 1.0f;
	private float shakeAmount = 0.7f;
	private float decreaseFactor = 1.0f;

	// Use this for initialization
	void Start() {

		// The game short name and game code are passed to the plugin as fixed literals before any
		// other plugin call in this class.
		MpsPluginInterface.SetGameShortName ("girl");
		MpsPluginInterface.SetGameCode ("NC001004");

		//2Dと3Dの決定
		MpsPluginInterface.SetGamePlayMode (1);

		//ディスプレイメッセージ
		txtMessage = GameObject.Find ("txtMessage").GetComponent<InputField> ();

		// PlayerPrefs.GetString returns an empty string for a missing key, so on first run both
		// values are empty and the fields below show blank.
		string custId = PlayerPrefs.GetString ("CUSTID");
		string custNm = PlayerPrefs.GetString ("NICKNAME");

		// The ID and nickname fields exist only in the Customer scene, so the lookup is limited to
		// it; in other scenes GameObject.Find would return null and GetComponent would throw.
		if (Application.loadedLevelName == "Customer") {

			InputField txtCustomerID = GameObject.Find ("txtCustomerID").GetComponent<InputField> ();
			InputField txtNickName = GameObject.Find ("txtNickName").GetComponent<InputField> ();

			txtCustomerID.text = custId;
			txtNickName.text = custNm;

			// An empty InstallYN is taken as not yet installed and triggers the install send
			// automatically; no code shown here writes this key.
			string installYN = PlayerPrefs.GetString ("InstallYN");
			if (string.IsNullOrEmpty (installYN)) {
				// Works only because txtMessage was assigned above, as onClick_btnInstall writes
				// to it.
				onClick_btnInstall ();
			}

		}



	}

	// Update is called once per frame
	void Update() {


	}

	/// <summary>
	/// Unity calls this with true when the app goes to the background and false when it returns.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {

		// The label is looked up again because this callback is not tied to Start having completed
		// in the current scene.
		txtMessage = GameObject.Find ("txtMessage").GetComponent<InputField> ();
		txtMessage.text = "OnApplicationPause Pause=" + pauseStatus;

		// The plugin queue is restarted only on resume (pauseStatus false), not on pause.
		if (pauseStatus == false) {
			MpsPluginInterface.MPSQueueStart ();
		}
	}

	/// <summary>
	/// インストール情報を送信し、サーバから情報を受信する処理
	/// </summary>
	public void onClick_btnInstall() {

		MpsPluginScript.MPSInstall ();

		txtMessage.text = "インストール情報を送信しています。。。。";

	
	}

	/// <summary>
	/// デバイストークン登録処理
	/// </summary>
	public void onClick_btnSetToken() {
		
		MpsPluginInterface.MPSSetToken ();
		txtMessage.text = "デバイストークン登録しています。。。。";
		

		
	}

	/// <summary>
	/// コミュニティー
	/// </summary>
	public void onClick_btnCommunity() {
		
		// CUSTRANK holds the level caption chosen at account creation or update and is sent as the
		// battle level.
		string custId = PlayerPrefs.GetString ("CUSTID");
		string battleLV = PlayerPrefs.GetString ("CUSTRANK");
		string nickname = PlayerPrefs.GetString ("NICKNAME");
		// Language and canvas rate are sent as empty strings.
		string language = string.Empty;
		string canvasRate = string.Empty;

		// Only the customer ID is checked; an empty nickname or rank is still sent.
		if (string.IsNullOrEmpty (custId)) {

			txtMessage.text = "アカウント情報を作成してから、ログインしてください。";
			return;

		}

		MpsPluginInterface.MPSCommunity(custId, nickname, battleLV, language, canvasRate);

	}

	/// <summary>
	/// CS窓口
	/// </summary>
	public void onClick_btnCSPage() {

		string nickname = PlayerPrefs.GetString ("NICKNAME");
		
		// Unlike the community handler, this gate checks the nickname rather than the customer ID,
		// since the nickname is the only value sent.
		if (string.IsNullOrEmpty (nickname)) {
			
			txtMessage.text = "アカウント情報を作成してから、ログインしてください。";
			return;
			
		}

		MpsPluginInterface.MPSCSPage (nickname);
		
	}

	public void onClick_btnMainMenu() {

		// Scene names passed to LoadLevel must match build-settings names exactly, including the
		// spelling "Chracter" used below.
		Application.LoadLevel ("MainMenu");
	}

	/// <summary>
	/// カスタマ連携
	/// </summary>
	public void onClick_btnCustomerManage() {
		
		Application.LoadLevel ("Customer");

	}
	/// <summary>
	/// クエスト連携
	/// </summary>
	public void onClick_btnChapterManage() {

		Application.LoadLevel ("Chapter");
	}
	/// <summary>
	/// アイテム連携
	/// </summary>
	public void onClick_btnItemManage() {
		Application.LoadLevel ("Item");
	}
	/// <summary>
	/// スキル連携
	/// </summary>
	public void onClick_btnSkillManage() {
		Application.LoadLevel ("Skill");
	}
	/// <summary>
	/// 課金ポイント連携
	/// </summary>
	public void onClick_btnPayManage() {
		Application.LoadLevel ("Pay");
	}
	/// <summary>
	/// キャラクター連携
	/// </summary>
	public void onClick_btnChracterManage() {
		Application.LoadLevel ("Chracter");
	}

	/// <summary>
	/// アカウント作成処理  
	/// </summary>
	public void onClick_btnCustomerCreate() {
		
		InputField txtNickName = GameObject.Find ("txtNickName").GetComponent<InputField>();

		// Checked before anything else so no ID is generated or shown for an empty nickname.
		if (string.IsNullOrEmpty(txtNickName.text)) {
			txtMessage.text = "ニックネームを入力してください。";
			return;
		}
		
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		
		string custNm = txtNickName.text;
		// Integer Random.Range excludes its upper bound, so the number is 10000 to 99999 and
		// always five digits, for example "CUS" + 48213 gives "CUS48213"; IDs are random, so
		// repeats are possible.
		string custId = "CUS" + UnityEngine.Random.Range(10000, 100000);

		InputField txtCustomerID = GameObject.Find ("txtCustomerID").GetComponent<InputField> ();
		txtCustomerID.text = custId;


		// captionText shows the text of the selected option, so the level is sent as its displayed
		// label, not its index.
		string custLevel = ddlLevel.captionText.text;
		
		MpsPluginInterface.CustomerCreate(custId, custNm, custLevel);
		// Each successful create overwrites any previously stored account ID, so the older ID is
		// no longer used by login, update or community.
		PlayerPrefs.SetString("CUSTID", custId);
		PlayerPrefs.SetString("NICKNAME", custNm);
		PlayerPrefs.SetString("CUSTRANK", custLevel);
		// Save writes the preferences to disk at once instead of waiting for a normal application
		// quit.
		PlayerPrefs.Save ();
		
		txtMessage.text = "アカウント情報を作成しています。。。。";

	}

	/// <summary>
	/// アカウント修正処理  
	/// </summary>
	public void onClick_btnCustomerUpdate() {

		string customerID = PlayerPrefs.GetString("CUSTID");
		
		if (string.IsNullOrEmpty (customerID)) {
			txtMessage.text = "アカウント情報を作成してから、更新してください。"; 
			return;
		}
		
		InputField txtNickName = GameObject.Find ("txtNickName").GetComponent<InputField>();
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		
		string custNm = txtNickName.text;
		string custLevel = ddlLevel.captionText.text;
		
		// The customer ID is not passed; only the new nickname and level caption are sent, and the
		// nickname field is not checked for empty.
		MpsPluginInterface.CustomerUpdate(custNm, custLevel);

		PlayerPrefs.SetString("NICKNAME", custNm);
		PlayerPrefs.SetString("CUSTRANK", custLevel);
		PlayerPrefs.Save ();
		
		txtMessage.text = "アカウント情報を修正しています。。。。";
		
	}

	/// <summary>
	/// ログイン処理  
	/// </summary>
	public void onClick_btnLogin() {
		
		string customerID = PlayerPrefs.GetString("CUSTID");
		
		if (string.IsNullOrEmpty (customerID)) {
			txtMessage.text = "アカウント情報を作成してから、ログインしてください。";
			return;
		}
		
		MpsPluginInterface.Login(customerID);

	}



	/// <summary>
	/// キャラクター作成
	/// </summary>
	public void onClick_btnChracterCreate() {

		
		// Same five-digit range as the customer ID, for example "CID30517".
		string cid = "CID" + UnityEngine.Random.Range(10000, 100000);
		
		InputField txtChracterName = GameObject.Find ("txtChracterName").GetComponent<InputField>();
		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		// The new ID is written to the field before the name check, so clicking with an empty name
		// still replaces the shown ID.
		txtChracterID.text = cid;

		string chracterName = txtChracterName.text.Trim();
		
		if (string.IsNullOrEmpty (chracterName)) {
			txtMessage.text = "キャラクター名を入力してください。";
			return;
		}
		
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		string chracterLevel = ddlLevel.captionText.text;
		
		Dropdown ddlClass = GameObject.Find ("ddlClass").GetComponent<Dropdown> ();
		string chracterClass = ddlClass.captionText.text;
		
		//スキル
		JSONObject skills = new JSONObject (
			JSONObject.Type.ARRAY);
		
		// Builds a fixed array of five sample skills: index 0 gives SkillID0, SkillName0, level 0,
		// up to index 4 giving SkillID4, SkillName4, level 4.
		for (int i = 0; i < 5; i++) {
			
			JSONObject skill = new JSONObject ();
			
			// Enum.GetName returns the member's name, so the JSON keys are the member names of
			// MPSProperty.Skill, such as "SkillID".
			skill.AddField (System.Enum.GetName (typeof(MPSProperty.Skill), MPSProperty.Skill.SkillID), "SkillID" + i);
			skill.AddField (System.Enum.GetName (typeof(MPSProperty.Skill), MPSProperty.Skill.SkillName), "SkillName" + i);
			skill.AddField (System.Enum.GetName (typeof(MPSProperty.Skill), MPSProperty.Skill.SkillLevel), i);
			
			skills.Add (skill);
			
		}
		
		// The scene has no limit box, so no limit is sent.
		MpsPluginInterface.ChracterCreate (cid, 
		                                   chracterName, 
		                                   chracterLevel, 
		                                   chracterClass, 
		                                   null, 
		                                   skills);
		
		txtMessage.text = "キャラクターを作成しています。。。。";
	}
	
	/// <summary>
	/// キャラクター修正
	/// </summary>
	public void onClick_btnChracterUpdate() {
		
		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		// Only the name is validated; the ID is sent as it stands, untrimmed, even if empty.
		string chracterID = txtChracterID.text;

		InputField txtChracterName = GameObject.Find ("txtChracterName").GetComponent<InputField>();
		string chracterName = txtChracterName.text.Trim();
		
		if (string.IsNullOrEmpty (chracterName)) {
			txtMessage.text = "キャラクター名を入力してください。";
			return;
		}
		
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		string chracterLevel = ddlLevel.captionText.text;
		
		Dropdown ddlClass = GameObject.Find ("ddlClass").GetComponent<Dropdown> ();
		string chracterClass = ddlClass.captionText.text;
		
		// An empty string fills the last argument in place of a value.
		MpsPluginInterface.ChracterUpdate (chracterID, chracterName, chracterLevel, chracterClass, string.Empty);
		txtMessage.text = "キャラクターを更新しています。。。。";
	}
	
	/// <summary>
	/// キャラクター削除
	/// </summary>
	public void onClick_btnChracterErase() {
		
		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		// Trimmed first, so an ID of only spaces counts as empty and is rejected.
		string chracterID = txtChracterID.text.Trim();
		if (string.IsNullOrEmpty (chracterID)) {
			txtMessage.text = "キャラクターを作成してから、削除してください。";
			return;
		}
		
		MpsPluginInterface.ChracterErase (chracterID);
		txtMessage.text = "キャラクターを削除しています。。。。";
		
	}

	/// <summary>
	/// クエスト
	/// </summary>
	public void onClick_btnChapter() {
		
		// Chapter IDs use the same "CID" prefix and five-digit range as character IDs.
		string chapterID = "CID" + UnityEngine.Random.Range(10000, 100000);
		
		JSONObject conditions = new JSONObject (
			JSONObject.Type.ARRAY);
		
		// Five sample conditions, "CONDI0" with level 0 through "CONDI4" with level 4, keyed by
		// MPSProperty.Chapter member names.
		for (int i = 0; i < 5; i++) {
			
			JSONObject condition = new JSONObject ();
			
			condition.AddField (System.Enum.GetName (typeof(MPSProperty.Chapter), MPSProperty.Chapter.Condition), "CONDI" +  i);
			condition.AddField (System.Enum.GetName (typeof(MPSProperty.Chapter), MPSProperty.Chapter.ConditionLevel), i);
			
			conditions.Add (condition);
			
		}

		JSONObject chracters = new JSONObject (
			JSONObject.Type.ARRAY);

		
		// Five sample characters "CID0"/"Name0" through "CID4"/"Name4"; level, limit and class all
		// take the loop index, and each gets its own five-entry skills array under the
		// CharacterSkills key.
		for (int i = 0; i < 5; i++) {
			
			JSONObject chracter = new JSONObject ();
			
			chracter.AddField (System.Enum.GetName (typeof(MPSProperty.Character), MPSProperty.Character.CharacterID), "CID" + i);
			chracter.AddField (System.Enum.GetName (typeof(MPSProperty.Character), MPSProperty.Character.CharacterName), "Name" + i);
			chracter.AddField (System.Enum.GetName (typeof(MPSProperty.Character), MPSProperty.Character.CharacterLevel), i);
			chracter.AddField (System.Enum.GetName (typeof(MPSProperty.Character), MPSProperty.Character.CharacterLimit), i);
			chracter.AddField (System.Enum.GetName (typeof(MPSProperty.Character), MPSProperty.Character.CharacterClass), i);

			JSONObject skills = new JSONObject (
				JSONObject.Type.ARRAY);
			
			for (int j = 0; j < 5; j++) {
				
				JSONObject skill = new JSONObject ();
				
				skill.AddField (System.Enum.GetName (typeof(MPSProperty.Skill), MPSProperty.Skill.SkillID), "SKILL ID" + i);
				skill.AddField (System.Enum.GetName (typeof(MPSProperty.Skill), MPSProperty.Skill.SkillName), "Skill Name" + i);
				skill.AddField (System.Enum.GetName (typeof(MPSProperty.Skill), MPSProperty.Skill.SkillLevel), i);
				
				skills.Add (skill);
				
			}
			
			chracter.AddField (System.Enum.GetName (typeof(MPSProperty.Character), MPSProperty.Character.CharacterSkills), skills);



			chracters.Add (chracter);
			
		}
		
		string randomLevel = UnityEngine.Random.Range(1, 100).ToString ();
		
		// Only chapterID changes between calls; every other argument is a fixed literal or null.
		MpsPluginInterface.Chapter (chapterID,
		                            "1",
		                            "Quest Name123",
		                            null,
		                            null,
		                            "1",
		                            "Y");
		
		txtMessage.text = "クエスト情報を送信しています。。。。";
	}

	/// <summary>
	/// アイテム作成
	/// </summary>
	public void onClick_btnItemGet() {
		
		InputField txtItemID = GameObject.Find ("txtItemID").GetComponent<InputField>();
		string itemID = txtItemID.text.Trim();
		
		// The three required fields are checked in order item ID, character ID, item name, and the
		// first empty one sets the message and stops.
		if (string.IsNullOrEmpty (itemID)) {
			txtMessage.text = "アイテムIDを入力してください。";
			return;
		}
		
		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		string chracterID = txtChracterID.text.Trim();
		
		if (string.IsNullOrEmpty (chracterID)) {
			txtMessage.text = "キャラクターIDを入力してください。";
			return;
		}
		
		InputField txtItemName = GameObject.Find ("txtItemName").GetComponent<InputField>();
		string itemName = txtItemName.text.Trim();
		
		if (string.IsNullOrEmpty (itemName)) {
			txtMessage.text = "アイテム名を入力してください。";
			return;
		}
		
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		// Level and count are taken as trimmed caption text, so the dropdown option labels are the
		// values sent.
		string itemLevel = ddlLevel.captionText.text.Trim();
		
		Dropdown ddlCount = GameObject.Find ("ddlCount").GetComponent<Dropdown> ();
		string itemCount = ddlCount.captionText.text.Trim();
		
		MpsPluginInterface.ItemGet (itemID, 
		                            itemLevel,
		                            itemCount,
		                            itemName,
		                            chracterID,
		                            string.Empty);
		
		txtMessage.text = "アイテムを生成しています。。。。";
	}
	
	/// <summary>
	/// アイテム削除
	/// </summary>
	public void onClick_btnItemDump() {
		
		InputField txtItemID = GameObject.Find ("txtItemID").GetComponent<InputField>();
		string itemID = txtItemID.text.Trim();
		
		// Only the item ID is required here; character ID, level and count are sent as read, even
		// if empty.
		if (string.IsNullOrEmpty (itemID)) {
			txtMessage.text = "アイテムIDを入力してください。";
			return;
		}
		
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		string itemLevel = ddlLevel.captionText.text.Trim();
		
		Dropdown ddlCount = GameObject.Find ("ddlCount").GetComponent<Dropdown> ();
		string itemCount = ddlCount.captionText.text.Trim();

		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		string chracterID = txtChracterID.text.Trim();
		
		MpsPluginInterface.ItemDump (itemID, 
		                             itemLevel,
		                             itemCount,
		                             chracterID);
		
		txtMessage.text = "アイテム削除しています。。。。";
	}

	/// <summary>
	/// スキル作成
	/// </summary>
	public void onClick_btnSkillGet() {
		
		InputField txtSkillID = GameObject.Find ("txtSkillID").GetComponent<InputField>();
		string skillID = txtSkillID.text.Trim();
		
		if (string.IsNullOrEmpty (skillID)) {
			txtMessage.text = "SKILL IDを入力してください。";
			return;
		}
		
		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		string chracterID = txtChracterID.text.Trim();
		
		if (string.IsNullOrEmpty (chracterID)) {
			txtMessage.text = "キャラクターIDを入力してください。";
			return;
		}
		
		InputField txtSkillName = GameObject.Find ("txtSkillName").GetComponent<InputField>();
		string skillName = txtSkillName.text.Trim();
		
		if (string.IsNullOrEmpty (skillName)) {
			txtMessage.text = "SKILL名を入力してください。";
			return;
		}
		
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		// This level caption is not trimmed, unlike the one in onClick_btnSkillUpdate.
		string skillLevel = ddlLevel.captionText.text;
		
		MpsPluginInterface.SkillGet (skillID, 
		                             skillLevel,
		                             skillName,
		                             chracterID);
		
		txtMessage.text = "SKILLを追加しています。。。。";
	}
	
	/// <summary>
	/// スキル更新
	/// </summary>
	public void onClick_btnSkillUpdate() {
		
		InputField txtSkillID = GameObject.Find ("txtSkillID").GetComponent<InputField>();
		string skillID = txtSkillID.text.Trim();
		
		// Skill ID and character ID are both required; the level comes from the dropdown and has
		// no check.
		if (string.IsNullOrEmpty (skillID)) {
			txtMessage.text = "SKILL IDを入力してください。";
			return;
		}
		
		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		string chracterID = txtChracterID.text.Trim();
		
		if (string.IsNullOrEmpty (chracterID)) {
			txtMessage.text = "キャラクターIDを入力してください。";
			return;
		}
		
		Dropdown ddlLevel = GameObject.Find ("ddlLevel").GetComponent<Dropdown> ();
		string skillLevel = ddlLevel.captionText.text.Trim();
		
		MpsPluginInterface.SkillUpdate (skillID, 
		                                skillLevel,
		                                chracterID);
		
		txtMessage.text = "SKILLを更新しています。。。。";
	}
	
	/// <summary>
	/// スキル削除
	/// </summary>
	public void onClick_btnSkillDump() {
		
		InputField txtSkillID = GameObject.Find ("txtSkillID").GetComponent<InputField>();
		string skillID = txtSkillID.text.Trim();
		
		// Deletion needs only the two IDs, both trimmed and required.
		if (string.IsNullOrEmpty (skillID)) {
			txtMessage.text = "SKILL IDを入力してください。";
			return;
		}
		
		InputField txtChracterID = GameObject.Find ("txtChracterID").GetComponent<InputField>();
		string chracterID = txtChracterID.text.Trim();
		
		if (string.IsNullOrEmpty (chracterID)) {
			txtMessage.text = "キャラクターIDを入力してください。";
			return;
		}

		
		MpsPluginInterface.SkillDump (skillID, 
		                              chracterID);
		
		txtMessage.text = "SKILLを削除しています。。。。";
	}

	/// <summary>
	/// 課金ポイントチャージ
	/// </summary>
	public void onClick_btnPayCharge() {
		
		// No checks here: all three values come from dropdown captions and are sent as displayed.
		Dropdown ddlChargeMoney = GameObject.Find ("ddlChargeMoney").GetComponent<Dropdown> ();
		string chargeMoney = ddlChargeMoney.captionText.text.Trim();
		
		Dropdown ddlPointKind = GameObject.Find ("ddlPointKind").GetComponent<Dropdown> ();
		string pointKind = ddlPointKind.captionText.text.Trim();
		
		Dropdown ddlPoint = GameObject.Find ("ddlPoint").GetComponent<Dropdown> ();
		string point = ddlPoint.captionText.text.Trim();
		
		MpsPluginInterface.PayCharge (chargeMoney,
		                              pointKind,
		                              point);
		
		txtMessage.text = "チャージをしています。。。。";
	}
	
	/// <summary>
	/// 課金ポイント消費
	/// </summary>
	public void onClick_btnPayUse() {
		
		Dropdown ddlPointKind = GameObject.Find ("ddlPointKind").GetComponent<Dropdown> ();
		string pointKind = ddlPointKind.captionText.text.Trim();
		
		Dropdown ddlPoint = GameObject.Find ("ddlPoint").GetComponent<Dropdown> ();
		string point = ddlPoint.captionText.text.Trim();
		
		InputField txtItemID = GameObject.Find ("txtItemID").GetComponent<InputField>();
		string itemID = txtItemID.text.Trim();
		
		// Only the item ID is validated; point kind, point and item count come from dropdown
		// captions.
		if (string.IsNullOrEmpty (itemID)) {
			txtMessage.text = "アイテムIDを入力してください。";
			return;
		}
		
		Dropdown ddlItemCount = GameObject.Find ("ddlItemCount").GetComponent<Dropdown> ();
		string itemCount = ddlItemCount.captionText.text.Trim();
		
		MpsPluginInterface.PayUse (pointKind,
		                           point,
		                           itemID,
		                           itemCount);
		
		txtMessage.text = "アイテムを購入しています。。。。";
	}

}
