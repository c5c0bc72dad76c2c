/*
 * Holds the Resources paths of the config tables and the prefab folders for each kind of actor,
 * and builds prefab paths by appending an id to a folder. getObjPathById chooses the folder from
 * the id's range. The hundred-thousands digit picks the kind, and within the 400000 range the
 * ten-thousands digit decides again. An id outside the known ranges gives an empty string.
 */
using System;

public class UrlManager
{
    public const string GAME_SERVER_NAME = "GameServer";

    //LDB路径
    public const string GAME_XML_PATH = "Config/LDB";
    public const string GAME_XML_ACTION = "Config/Action";
    public const string GAME_XML_SCENE = "Config/Scene";
    public const string GAME_LanguePack_PATH = "Config/LanguagePack";
    public const string GAME_MAP_PATH = "Data/Maps";
    public const string GAME_ERROR_INFO = "Data/game-error";
    public const string GAME_TEXT_INFO = "Data/text";
    public const string GAME_CONTROLLER_CONFIG_PATH = "Config/Controller";

    //资源路径
    private const string RES_ROLE = "Prefab/Act/Role";
    private const string RES_WEAPON = "Prefab/Act/Weapon";
    private const string RES_WING = "Prefab/Act/Wing";
    private const string RES_HORSE = "Prefab/Act/Horse";
    private const string RES_MONSTER = "Prefab/Act/Monster";
    private const string RES_NPC = "Prefab/Act/NPC";
    private const string RES_PARTNER = "Prefab/Act/Partner";
    private const string RES_SCENEITEM = "Prefab/Act/SceneItem";
    /// <summary>
    /// Unlike RES_SCENEITEM, this has no Prefab/Act prefix; getSceneItemAssetBundlePath uses it.
    /// </summary>
    private const string RES_SCENEITEM_AB = "SceneItem";
    private const string RES_DROP = "Prefab/Act/Drop";
    private const string RES_SCENEPET = "Prefab/Act/Pet";
    /********************************************通用**********************************/
    public static String getRolePath(int id)
    {
        // For example, id 100001 gives Prefab/Act/Role/100001.
        return string.Format("{0}/{1}", RES_ROLE, id);
    }
    public static String getWeaponPath(string id)
    {
        return string.Format("{0}/{1}", RES_WEAPON, id);
    }
    public static String getWingPath(string id)
    {
        return string.Format("{0}/{1}", RES_WING, id);
    }
    public static String getHorsePath(string id)
    {
        return string.Format("{0}/{1}", RES_HORSE, id);
    }
    private static String getMonsterPath(int id)
    {
        return string.Format("{0}/{1}", RES_MONSTER, id);
    }
    private static String getNPCPath(int id)
    {
        return string.Format("{0}/{1}", RES_NPC, id);
    }
    private static String getPartnerPath(int id)
    {
        return string.Format("{0}/{1}", RES_PARTNER, id);
    }
    public static String getSceneItemPath(string id)
    {
        return string.Format("{0}/{1}", RES_SCENEITEM, id); 
    }
    public static String getSceneItemAssetBundlePath(string id)
    {
        return string.Format("{0}/{1}", RES_SCENEITEM_AB, id); 
    }
    public static String getSceneDropPath(int id)
    {
        return string.Format("{0}/{1}", RES_DROP, id);
    }
    /// <summary>
    /// Gives the same path as the string overload for the same digits.
    /// </summary>
    public static String getHorsePath(int id)
    {
        return string.Format("{0}/{1}", RES_HORSE, id);
    }
    public static String getPetPath(int id)
    {
        return string.Format("{0}/{1}", RES_SCENEPET, id);
    }

    public static String getObjPathById(string id)
    {
        // int.Parse throws on text that is not an integer.
        return getObjPathById(int.Parse(id));
    }
    public static String getObjPathById(int id)
    {
        // Integer division: 301234 / 100000 = 3, which gives Prefab/Act/Monster/301234. Ids below
        // 100000 give 0 and therefore an empty path.
        int type = id / 100000;
        string path = string.Empty;
        switch (type)
        {
            case 1:
                path = getRolePath(id);
                break;
            case 2:
                path = getNPCPath(id);
                break;
            case 3:
                path = getMonsterPath(id);
                break;
            case 4:
                // For example, 412345 / 10000 = 41, and 41 minus 40 gives 1, a partner path.
                // 42xxxx gives an NPC path and 43xxxx a monster path; other 4xxxxx ids leave the
                // path empty.
                int partnerType = id / 10000 - 40;
                if (partnerType == 1)
                {
                    path = getPartnerPath(id);
                }
                else if (partnerType == 2)
                {
                    path = getNPCPath(id);
                }
                else if (partnerType == 3)
                {
                    path = getMonsterPath(id);
                }
                break;
            case 5:
                path = getSceneDropPath(id);
                break;
            case 6:
			    path = getHorsePath(id);
			    break;
			case 7:
			    path = getPetPath(id);
			    break;
        }
        return path;
    }
}
