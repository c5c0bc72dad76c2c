/*
 * Holds clip lengths per model. Each ModelAction builds a name-to-length dictionary in Init, then
 * answers GetClipTime and HasClip from it.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class ModelActionTimeLoader{
	
	public ModelAction[] modelList;
	
}
[Serializable]
public class ModelAction{
	
	public int id;
	public ModelActionTime[] timeList;
	
	private Dictionary<string,float> _timeDic;
	
	public void Init(){
		
		// The dictionary is built only once, and later calls return here. Duplicate clip names
		// make Dictionary.Add throw.
		if(_timeDic!=null){
			return;
		}
		
		_timeDic = new Dictionary<string, float>();
		
		for(int i=0;i<timeList.Length;i++){
			_timeDic.Add(timeList[i].name,timeList[i].length);
		}
		
		
	}
	
	
	public float GetClipTime(string name){
		
		// Returns 0 before Init and, through TryGetValue, for an unknown name.
		if(_timeDic==null){
			return 0;
		}
		
		float timeLen = 0;
		
		_timeDic.TryGetValue(name,out timeLen);
		
		return timeLen;
	}
	
	
	/// <summary>
	/// Also false before Init has run.
	/// </summary>
	public bool HasClip(string name){
		
		return _timeDic!=null && _timeDic.ContainsKey(name);		
	}
	
}

[Serializable]
public class ModelActionTime{
	
	
	public string name;
	public float length;
}
