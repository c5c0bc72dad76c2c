/// <summary>
/// Serializable container that holds each marriage table as an array of its row type.
/// </summary>
[System.Serializable]
public class MarrySystemLoader {
    public MarryDengJiVo[] marryItem;
	public MarrySkillVo[] marrySkillItem;
	public BreakMarryVo[] breakMarryItem;
	public MarryRingVo[] marryRingItem;
	public MarryRedBagVo[] marryRedBagItem;
}
