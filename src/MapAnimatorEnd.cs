using UnityEngine;

/// <summary>
/// Sits on the map; its end state calls CraetPlayer once the map is built.
/// </summary>
public class MapAnimatorEnd : MonoBehaviour
{
    /// <summary>
    /// 角色的prefab
    /// </summary>
    public GameObject RolePrefab;

    /// <summary>
    /// 当前关卡的配置信息
    /// </summary>
    public GameLevelDataTableInfo LevelInfo;

    /// <summary>
    /// 创建角色: a child of the map, scaled for the level, at a local x in the role's entry range.
    /// </summary>
    public void CraetPlayer()
    {
        GameObject player = Instantiate(RolePrefab, transform);
        player.transform.localScale = new Vector3(LevelInfo.PlayerScale, LevelInfo.PlayerScale, LevelInfo.PlayerScale);
        player.transform.localPosition = new Vector3(Random.Range(AppConfig.GamePortal_Start, AppConfig.GamePortal_End), 0, 0);
        print("创建角色 " + player.name + " " + player.transform.localPosition);
    }
}
