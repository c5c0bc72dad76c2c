/*
 * Parses the Effect config's JSON into particle data once, when the singleton is constructed, and
 * serves lookups by name. A missing config leaves the data null, so GetParticleResourceData then
 * returns null.
 */
using UnityEngine;

public class ParticleManager : Singleton<ParticleManager>
{
    protected static ParticleManager mInstance;

    private ParticleData mParticleData;

    public ParticleManager()
    {
        ParseParticleResource();
    }

    public ParticleResourceData GetParticleResourceData(string name)
    {
        if (mParticleData == null)
        {
            return null;
        }
        return mParticleData.GetData(name);
    }

    protected void ParseParticleResource()
    {
        var effectConfig = Singleton<ResourceConfigManager>.Instance.GetConfig(AssetPathSetting.EFFECT_RES_CONFIG_NAME);
        if (effectConfig != null)
        {
            mParticleData = LitJson.JsonMapper.ToObject<ParticleData>(effectConfig.content);
        }
    }
}
