/*
 * Serializable list of resource rows, each a name and a url.
 */
using System;


[Serializable]
public class PreLoader
{
	public PreLoaderVo[] Resource;
}

[Serializable]
public class PreLoaderVo
{
    public string name;
    public string url;
}
