/// <summary>
/// Key names of the payloads sent to the SDK: Enum.GetName turns a member into its JSON key, and a
/// DataSend member into the name of the static Java method that MpsPluginScript.MPSDataSend calls.
/// </summary>
public class MPSProperty {

	public enum Customer {
		CustomerID,
		CustomerName,
		CustomerRank
	}

	public enum Community {
		CustomerID,
		CustomerName,
		CustomerRank,
		CharacterID,
		ChapterID
	}

	public enum Character {
		ActionName,
		CharacterID,
		CharacterName,
		CharacterLevel,
		CharacterClass,
		CharacterLimit,
		CharacterSkills
	}

	public enum Skill {
		ActionName,
		SkillID,
		SkillName,
		SkillLevel,
		CharacterID
	}

	public enum Chapter {
		ChapterID,
		TakeLevel,
		ChapterName,
		TakeConditions,
		Characters,
		CustomerRank,
		NavigationUseYN,
		Condition,
		ConditionLevel
	}

	public enum Item {
		ActionName,
		ItemID,
		ItemLevel,
		ItemCount,
		ItemName,
		CharacterID,
		Category
	}

	public enum Pay {
		ActionName,
		ChargeMoney,
		PointKind,
		Point,
		ItemID,
		ItemCount
	}

	public enum DataSend {
		MPSCustomerCreate,
		MPSCustomerUpdate,
		MPSAppStart,
		MPSCharacterInfoCreate,
		MPSCharacterInfoUpdate,
		MPSCharacterInfoErase,
		MPSItemGet,
		MPSItemDump,
		MPSSkillGet,
		MPSSkillUpdate,
		MPSSkillDump,
		MPSPayCharge,
		MPSPayUse
	}
}
