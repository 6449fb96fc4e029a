using System;
using System.IO;
using Xunit;

/// <summary>
/// The facade's rules for fields that no sample button varies: MpsPluginInterface called as game
/// code calls it, and what reached the JNI stand-in read off the console.
/// </summary>
public class FacadeRuleTests
{
	static string Sent(Action call)
	{
		// The previous writer is kept so the finally block can restore it even if the call throws;
		// otherwise every later write in this test process would go into this StringWriter.
		TextWriter console = Console.Out;
		StringWriter sent = new StringWriter();
		Console.SetOut(sent);
		try {
			call();
		} finally {
			Console.SetOut(console);
		}
		return sent.ToString();
	}

	[Fact]
	public void CharacterCreateLeavesOptionalFieldsOutButAlwaysSendsTheLevel()
	{
		// With null name, class, limit and skills, only ActionName, CharacterID and CharacterLevel
		// are expected, and the empty level is still sent as an empty string rather than left out.
		Assert.Contains("""MPSCharacterInfoCreate({"ActionName":"Create","CharacterID":"C1","CharacterLevel":""})""",
			Sent(() => MpsPluginInterface.ChracterCreate("C1", null, "", null, null, null)));

		JSONObject skills = new JSONObject(JSONObject.Type.ARRAY);
		JSONObject skill = new JSONObject();
		skill.AddField("SkillID", "S0");
		skills.Add(skill);
		// A limit of "abc" is expected to arrive as CharacterLimit 0, so an unparsable limit
		// becomes zero instead of being dropped. The skills array is nested exactly as built here.
		Assert.Contains("""MPSCharacterInfoCreate({"ActionName":"Create","CharacterID":"C1","CharacterName":"Hero","CharacterLevel":"2","CharacterClass":"Mage","CharacterLimit":0,"CharacterSkills":[{"SkillID":"S0"}]})""",
			Sent(() => MpsPluginInterface.ChracterCreate("C1", "Hero", "2", "Mage", "abc", skills)));
	}

	[Fact]
	public void ChapterDefaultsNavigationToYAndSendsUnparsableNumbersAsZero()
	{
		// "x" for TakeLevel is expected as 0, and a null navigation flag as "Y". The null name,
		// arrays and rank are left out.
		Assert.Contains("""{"ChapterID":"Q1","TakeLevel":0,"NavigationUseYN":"Y"})""",
			Sent(() => MpsPluginInterface.Chapter("Q1", "x", null, null, null, null, null)));
		Assert.Contains("""{"ChapterID":"Q1","TakeLevel":2,"ChapterName":"Quest","TakeConditions":[],"Characters":[],"CustomerRank":0,"NavigationUseYN":"N"})""",
			Sent(() => MpsPluginInterface.Chapter("Q1", "2", "Quest", new JSONObject(JSONObject.Type.ARRAY),
				new JSONObject(JSONObject.Type.ARRAY), "abc", "N")));
	}

	[Fact]
	public void ItemSkillAndPointNumbersFallBackToZero()
	{
		Assert.Contains("""MPSItemGet({"ActionName":"Get","ItemID":"I1","ItemLevel":0,"ItemCount":0})""",
			Sent(() => MpsPluginInterface.ItemGet("I1", "x", null, "", null, "")));
		Assert.Contains("""MPSSkillUpdate({"ActionName":"Up","SkillID":"S1","SkillLevel":0})""",
			Sent(() => MpsPluginInterface.SkillUpdate("S1", "x", "")));
		Assert.Contains("""MPSPayUse({"ActionName":"Use","PointKind":"Gold","Point":0,"ItemID":"I1","ItemCount":0})""",
			Sent(() => MpsPluginInterface.PayUse("Gold", "x", "I1", "y")));
	}
}
