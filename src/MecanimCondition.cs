/*
 * Maps Condition rows by their srcState string once process() has run. Each Condition pairs that
 * state name with an int state and a WrapMode.
 */
using System.Collections.Generic;

[System.Serializable]
public class MecanimCondition {
    private Dictionary<string, Condition> stateCondition;
    public Condition[] condition;

    public void process() {
		stateCondition = new Dictionary<string, Condition>();
		// Dictionary.Add throws on a repeated srcState, and a null condition array throws before
		// any entry is added.
		for(int i=condition.Length,j=0;j<i;j++){
			Condition item = condition[j];
			stateCondition.Add(item.srcState,item);
		}
    }
	
	/// <summary>
	/// Strips up to two leading zeros before parsing: "007" gives 7, "05" gives 5 and "000" gives
	/// 0.
	/// </summary>
	private int parseStr(string str){
		if(str.StartsWith("00")){
			return int.Parse(str.Substring(2));
		}else if(str.StartsWith("0")){
			return int.Parse(str.Substring(1));
		}
		return int.Parse(str);
	}
	
	
}

[System.Serializable]
public class Condition{
	public string srcState;
    public int state;
    public int WrapMode;
}
