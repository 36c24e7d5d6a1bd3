/*
 * These state-machine behaviours act when their animator state is entered. Each one calls into a
 * component on the animated object: three call PathAnimatorCancenlParse, and AnimatorMapEnd calls
 * MapAnimatorEnd.CraetPlayer. Two of the PathAnimatorCancenlParse variants then deactivate the
 * whole GameObject, while AnimatorEndShowTp leaves it active.
 */
using UnityEngine;

/// <summary>
/// 动画结束之后的状态脚本
/// </summary>
public class AnimatorEndNotActive : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        float total = stateInfo.length;
        float current = stateInfo.normalizedTime;

        PathAnimatorCancenlParse pa = animator.GetComponent<PathAnimatorCancenlParse>();
        pa.ShowPath_2();
        // The component call comes first because deactivating the GameObject also disables this
        // Animator, so nothing after it in this object keeps animating.
        animator.gameObject.SetActive(false);
    }
}

/// <summary>
/// 动画结束之后的状态脚本
/// </summary>
public class AnimatorEndNotActive1 : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        PathAnimatorCancenlParse pa = animator.GetComponent<PathAnimatorCancenlParse>();
        pa.CancenlPause();
        // The same order applies here: CancenlPause runs while the object is still active, and
        // only then is the object hidden.
        animator.gameObject.SetActive(false);
    }
}

/// <summary>
/// 动画结束之后的状态脚本
/// </summary>
public class AnimatorEndShowTp : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        PathAnimatorCancenlParse pa = animator.GetComponent<PathAnimatorCancenlParse>();
        pa.CancenlPause();
    }
}

public class AnimatorMapEnd : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        MapAnimatorEnd map = animator.GetComponent<MapAnimatorEnd>();
        map.CraetPlayer();
    }
}
