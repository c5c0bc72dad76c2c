using System.Collections.Generic;

/// <summary>
/// A scene's entry in the resource configs (JSON named after the scene, read with LitJson by
/// SceneLoader): its music, its own bundle and the bundles loaded with it.
/// </summary>
public class SceneResData
{
    public string mMusicPath = string.Empty;
    public List<ResourceData> mPreloadObjs = new List<ResourceData>();
    public ResourceData mSceneData = new ResourceData();
}

/// <summary>A bundle named by a scene's config: its url.</summary>
public class ResourceData
{
    public string mPath;
}
