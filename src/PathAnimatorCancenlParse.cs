using UnityEngine;

/// <summary>
/// Sits on an animated tip; the tip's end states call it to show the path or to end the game's pause.
/// </summary>
public class PathAnimatorCancenlParse : MonoBehaviour
{
    /// <summary>
    /// 提示之后显示的路径
    /// </summary>
    public GameObject Path_2;

    /// <summary>
    /// 显示路径
    /// </summary>
    public void ShowPath_2()
    {
        Path_2.SetActive(true);
        print("显示路径 " + Path_2.name);
    }

    /// <summary>
    /// 取消暂停
    /// </summary>
    public void CancenlPause()
    {
        Time.timeScale = 1;
        print("取消暂停");
    }
}
