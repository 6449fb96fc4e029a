using System.Text.RegularExpressions;
using Xunit;
using static Player;

/// <summary>The Android path: each scene button of MPSSample, through the facade and the JNI bridge.</summary>
public class PlayerTests
{
	/// <summary>
	/// Expected in txtMessage when a button needs a saved account and none exists; each Play is a
	/// fresh process, so PlayerPrefs start empty.
	/// </summary>
	const string NoAccount = "txtMessage: アカウント情報を作成してから、ログインしてください。\n";

	[Fact]
	public void SceneStartSendsTheGameSettings()
	{
		string output = Play("scene MainMenu");
		Assert.Contains("java: com.sylelin.jp.mpssdk.MPSBaseInfo.SetGameShortName(girl)\n", output);
		Assert.Contains("java: com.sylelin.jp.mpssdk.MPSBaseInfo.SetGameCode(NC001004)\n", output);
		Assert.Contains("java: com.sylelin.jp.mpssdk.MPSBaseInfo.SetGamePlayMode(1)\n", output);
	}

	[Fact]
	public void CustomerSceneShowsTheSavedAccountAndSendsTheInstall()
	{
		// After creating the account, leaving and reloading Customer must show the saved ID and
		// nickname again, so the output has to end with those two field lines. The install is
		// expected twice over this session.
		string output = Play("scene Customer", "set txtNickName Alice", "click btnCustomerCreate", "scene MainMenu", "scene Customer");
		Assert.Matches(@"txtCustomerID: CUS\d{5}\ntxtNickName: Alice\n$", output);
		Assert.Equal(2, Count(output, "MPSAppInstallExec"));
	}

	[Fact]
	public void InstallButtonSendsTheInstallOnTheUiThread()
	{
		string output = Play("scene MainMenu", "click btnInstall");
		Assert.EndsWith("java: com.sylelin.jp.mpssdk.MPSAppInstall.<init>(" + Context + ")\n"
			+ "java: " + Activity + ".runOnUiThread(Runnable)\n"
			+ "java: com.sylelin.jp.mpssdk.MPSAppInstall.MPSAppInstallExec(" + Context + ")\n"
			+ "txtMessage: インストール情報を送信しています。。。。\n", output);
		Assert.Equal(1, Count(output, "MPSAppInstallExec"));
	}

	[Fact]
	public void TokenButtonRegistersTheDevice()
	{
		Assert.EndsWith("java: com.sylelin.jp.mpssdk.WELNERIOApiExcute.NCJGCMDeviceRegisterStart(" + Context + ")\n"
			+ "txtMessage: デバイストークン登録しています。。。。\n", Play("scene MainMenu", "click btnSetToken"));
	}

	[Fact]
	public void ResumeRestartsTheQueueAndPauseDoesNot()
	{
		// Pausing only updates the message. Resuming is expected to call the queue start before
		// its message changes.
		Assert.EndsWith("txtMessage: OnApplicationPause Pause=True\n"
			+ "java: com.sylelin.jp.mpssdk.WELNERIOApiExcute.WELNERIOApiExcuteStart()\n"
			+ "txtMessage: OnApplicationPause Pause=False\n", Play("scene MainMenu", "pause true", "pause false"));
	}

	[Theory]
	[InlineData("btnCustomerManage", "txtNickName", true)]
	[InlineData("btnChracterManage", "txtChracterName", true)]
	[InlineData("btnItemManage", "txtItemName", true)]
	[InlineData("btnSkillManage", "txtSkillName", true)]
	[InlineData("btnPayManage", "ddlPointKind", true)]
	[InlineData("btnMainMenu", "txtItemName", false)]
	[InlineData("btnChapterManage", "txtItemName", false)]
	public void SceneButtonsLoadTheirScene(string button, string field, bool fieldInScene)
	{
		// Each button should reload a scene, so SetGameShortName prints twice: once from Start on
		// the first load and once after the click. The set succeeds, ending the output with
		// "field: X", only if the new scene has that field; otherwise the player prints "no
		// field".
		string output = Play("scene Item", "click " + button, "set " + field + " X");
		Assert.Equal(2, Count(output, "SetGameShortName(girl)"));
		Assert.Equal(fieldInScene, output.EndsWith(field + ": X\n"));
	}

	[Fact]
	public void CustomerCreateSendsTheNewAccountWithTheContext()
	{
		string output = Play("scene Customer", "click btnCustomerCreate", "set txtNickName Alice", "set ddlLevel 3", "click btnCustomerCreate");
		Assert.Contains("txtMessage: ニックネームを入力してください。\n", output);
		// The last output line should be the ID change made by the successful create, and the same
		// ID is expected in the payload.
		string id = Regex.Match(output, @"txtCustomerID: (CUS\d{5})\n$").Groups[1].Value;
		// Create passes the application context before the JSON, and the ddlLevel caption "3" is
		// sent as the string "3".
		SentOnce(output, "MPSCustomerCreate", Context + ", " + $$"""{"CustomerID":"{{id}}","CustomerName":"Alice","CustomerRank":"3"}""");
	}

	[Fact]
	public void CustomerUpdateNeedsASavedAccount()
	{
		string output = Play("scene Customer", "click btnCustomerUpdate", "set txtNickName Alice", "click btnCustomerCreate",
			"set txtNickName Bob", "set ddlLevel 5", "click btnCustomerUpdate");
		Assert.Contains("txtMessage: アカウント情報を作成してから、更新してください。\n", output);
		// Update is expected without the context and without CustomerID, carrying only the
		// nickname and level entered after the create.
		SentOnce(output, "MPSCustomerUpdate", """{"CustomerName":"Bob","CustomerRank":"5"}""");
	}

	[Fact]
	public void LoginSendsTheSavedCustomerId()
	{
		string output = Play("scene Customer", "click btnLogin", "set txtNickName Alice", "click btnCustomerCreate", "click btnLogin");
		Assert.Contains(NoAccount, output);
		string id = Regex.Match(output, @"txtCustomerID: (CUS\d{5})").Groups[1].Value;
		SentOnce(output, "MPSAppStart", Context + ", " + $$"""{"CustomerID":"{{id}}"}""");
	}

	[Fact]
	public void CommunityPageSendsTheAccountWithTheRankParsed()
	{
		string output = Play("scene Customer", "click btnCommunity", "set txtNickName Alice", "click btnCustomerCreate",
			"click btnCommunity", "set ddlLevel abc", "click btnCustomerUpdate", "click btnCommunity");
		Assert.Contains(NoAccount, output);
		string id = Regex.Match(output, @"txtCustomerID: (CUS\d{5})").Groups[1].Value;
		string page = WebCommunity + $$"""{"TargetPage":"Community","CustomerID":"{{id}}","CustomerName":"Alice","CustomerRank":""";
		Assert.Contains(page + """1,"CharacterID":"","ChapterID":""})""" + "\n", output);
		Assert.EndsWith(page + """0,"CharacterID":"","ChapterID":""})""" + "\n", output);
		// Only two opens are expected, because the first click without an account must not send.
		Assert.Equal(2, Count(output, "OpenActivityUnity"));
	}

	[Fact]
	public void CsPageSendsTheSavedNickname()
	{
		string output = Play("scene Customer", "click btnCSPage", "set txtNickName Alice", "click btnCustomerCreate", "click btnCSPage");
		Assert.Contains(NoAccount, output);
		Assert.EndsWith(WebCommunity + """{"TargetPage":"HELP","CustomerName":"Alice"})""" + "\n", output);
		Assert.Equal(1, Count(output, "OpenActivityUnity"));
	}

	[Fact]
	public void CharacterCreateSendsTheEnteredCharacterWithItsSkills()
	{
		// ddlLevel keeps the caption "1" that LoadScene gives every dropdown. The payload is
		// expected to carry five generated skills with levels 0 to 4 and no CharacterLimit.
		string output = Play("scene Chracter", "click btnChracterCreate", "set txtChracterName Hero", "set ddlClass 4", "click btnChracterCreate");
		Assert.Contains("txtMessage: キャラクター名を入力してください。\n", output);
		string id = Regex.Match(output, @"txtChracterID: (CID\d{5})\n$").Groups[1].Value;
		SentOnce(output, "MPSCharacterInfoCreate", $$"""{"ActionName":"Create","CharacterID":"{{id}}","CharacterName":"Hero","CharacterLevel":"1","CharacterClass":"4","CharacterSkills":["""
			+ """{"SkillID":"SkillID0","SkillName":"SkillName0","SkillLevel":0},{"SkillID":"SkillID1","SkillName":"SkillName1","SkillLevel":1},"""
			+ """{"SkillID":"SkillID2","SkillName":"SkillName2","SkillLevel":2},{"SkillID":"SkillID3","SkillName":"SkillName3","SkillLevel":3},"""
			+ """{"SkillID":"SkillID4","SkillName":"SkillName4","SkillLevel":4}]}""");
	}

	[Fact]
	public void CharacterUpdateSendsTheFieldsAndLeavesTheEmptyLimitOut()
	{
		// Update sends the ID typed into the field. The first click fails only for the missing
		// name.
		string output = Play("scene Chracter", "set txtChracterID C1", "set ddlClass 4", "click btnChracterUpdate",
			"set txtChracterName Hero", "click btnChracterUpdate");
		Assert.Contains("txtMessage: キャラクター名を入力してください。\n", output);
		SentOnce(output, "MPSCharacterInfoUpdate",
			"""{"ActionName":"Up","CharacterID":"C1","CharacterName":"Hero","CharacterLevel":"1","CharacterClass":"4"}""");
	}

	[Fact]
	public void CharacterEraseNeedsAnId()
	{
		string output = Play("scene Chracter", "click btnChracterErase", "set txtChracterID C1", "click btnChracterErase");
		Assert.Contains("txtMessage: キャラクターを作成してから、削除してください。\n", output);
		SentOnce(output, "MPSCharacterInfoErase", """{"ActionName":"Erase","CharacterID":"C1"}""");
	}

	[Fact]
	public void QuestOpensTheInGameNavigation()
	{
		string output = Play("scene Chapter", "click btnChapter");
		// Only the fixed prefix is escaped; the generated ChapterID is matched by pattern, and the
		// other values are expected as fixed, with TakeLevel and CustomerRank as numbers.
		Assert.Matches(Regex.Escape("java: com.sylelin.jp.mpssdk.WELNERIOInGameNavi.OpenActivityUnity(" + Activity + ", ")
			+ """\{"ChapterID":"CID\d{5}","TakeLevel":1,"ChapterName":"Quest Name123","CustomerRank":1,"NavigationUseYN":"Y"}\)\n""", output);
		Assert.EndsWith("txtMessage: クエスト情報を送信しています。。。。\n", output);
	}

	[Fact]
	public void ItemGetChecksItsFieldsInOrder()
	{
		string output = Play("scene Item", "click btnItemGet", "set txtItemID I1", "click btnItemGet", "set txtChracterID C1",
			"click btnItemGet", "set txtItemName Sword", "set ddlCount 5", "click btnItemGet");
		// The three messages must appear in this order, one per failed click, each naming the next
		// empty field; (.*\n)* allows other lines between them.
		Assert.Matches("アイテムIDを入力してください。\n(.*\n)*.*キャラクターIDを入力してください。\n(.*\n)*.*アイテム名を入力してください。\n", output);
		// ItemLevel comes from the default ddlLevel caption 1 and ItemCount from ddlCount 5, both
		// sent as numbers.
		SentOnce(output, "MPSItemGet", """{"ActionName":"Get","ItemID":"I1","ItemLevel":1,"ItemCount":5,"ItemName":"Sword","CharacterID":"C1"}""");
	}

	[Fact]
	public void ItemDumpNeedsAnItemIdAndNoCharacter()
	{
		string output = Play("scene Item", "click btnItemDump", "set txtItemID I1", "click btnItemDump");
		Assert.Contains("txtMessage: アイテムIDを入力してください。\n", output);
		// Dump needs only the item ID; with txtChracterID empty, CharacterID is expected to be
		// absent rather than empty.
		SentOnce(output, "MPSItemDump", """{"ActionName":"Dump","ItemID":"I1","ItemLevel":1,"ItemCount":1}""");
	}

	[Fact]
	public void SkillGetChecksItsFieldsInOrder()
	{
		string output = Play("scene Skill", "click btnSkillGet", "set txtSkillID S1", "click btnSkillGet", "set txtChracterID C1",
			"click btnSkillGet", "set txtSkillName Fire", "click btnSkillGet");
		Assert.Matches("SKILL IDを入力してください。\n(.*\n)*.*キャラクターIDを入力してください。\n(.*\n)*.*SKILL名を入力してください。\n", output);
		SentOnce(output, "MPSSkillGet", """{"ActionName":"Get","SkillID":"S1","SkillLevel":1,"SkillName":"Fire","CharacterID":"C1"}""");
	}

	[Fact]
	public void SkillUpdateSendsTheNewLevel()
	{
		// The first click fails for want of a character ID, and the level 7 is expected as a
		// number.
		string output = Play("scene Skill", "set txtSkillID S1", "click btnSkillUpdate", "set txtChracterID C1", "set ddlLevel 7", "click btnSkillUpdate");
		Assert.Contains("txtMessage: キャラクターIDを入力してください。\n", output);
		SentOnce(output, "MPSSkillUpdate", """{"ActionName":"Up","SkillID":"S1","SkillLevel":7,"CharacterID":"C1"}""");
	}

	[Fact]
	public void SkillDumpNeedsASkillId()
	{
		// The character ID is set first, so the first failure can only be for the skill ID.
		string output = Play("scene Skill", "set txtChracterID C1", "click btnSkillDump", "set txtSkillID S1", "click btnSkillDump");
		Assert.Contains("txtMessage: SKILL IDを入力してください。\n", output);
		SentOnce(output, "MPSSkillDump", """{"ActionName":"Dump","SkillID":"S1","CharacterID":"C1"}""");
	}

	[Fact]
	public void PointChargeSendsTheDropdowns()
	{
		// ChargeMoney is expected as the string "500" and Point as the number 100; ItemID and
		// ItemCount are absent while txtItemID is empty.
		string output = Play("scene Pay", "set ddlChargeMoney 500", "set ddlPointKind Gold", "set ddlPoint 100", "click btnPayCharge");
		SentOnce(output, "MPSPayCharge", """{"ActionName":"Charge","ChargeMoney":"500","PointKind":"Gold","Point":100}""");
		Assert.EndsWith("txtMessage: チャージをしています。。。。\n", output);
	}

	[Fact]
	public void PointUseNeedsAnItemId()
	{
		string output = Play("scene Pay", "click btnPayUse", "set txtItemID I1", "click btnPayUse");
		Assert.Contains("txtMessage: アイテムIDを入力してください。\n", output);
		// All dropdowns keep their default caption "1", so PointKind is expected as the string "1"
		// and Point and ItemCount as the number 1.
		SentOnce(output, "MPSPayUse", """{"ActionName":"Use","PointKind":"1","Point":1,"ItemID":"I1","ItemCount":1}""");
	}
}
