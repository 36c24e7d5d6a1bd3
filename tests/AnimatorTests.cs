/*
 * Enters each animator state behaviour of the loaded scene through the state command and checks
 * its effect. The tip's three end behaviours switch the path, the tip and the pause held in
 * Time.timeScale, and the map's end adds a scaled role clone each time it is entered.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AnimatorTests : SceneTest
{
    /// <summary>
    /// Only roots are searched, so Path, PathTip and Map must stay roots for these lookups.
    /// </summary>
    static GameObject Find(string name)
    {
        return Host.Roots.First(o => o.name == name);
    }

    [Fact]
    public void EndNotActiveShowsThePathThenHidesTheTip()
    {
        Run("state AnimatorEndNotActive");
        Assert.True(Find("Path").activeSelf);
        Assert.False(Find("PathTip").activeSelf);
    }

    [Fact]
    public void EndNotActive1EndsThePauseAndHidesTheTip()
    {
        // A time scale of 0 stands for a paused game, so reading 1 afterwards shows the behaviour
        // ended the pause.
        Time.timeScale = 0;
        Run("state AnimatorEndNotActive1");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Find("PathTip").activeSelf);
        Assert.False(Find("Path").activeSelf);
    }

    [Fact]
    public void EndShowTpEndsThePauseAndKeepsTheTip()
    {
        Time.timeScale = 0;
        Run("state AnimatorEndShowTp");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Find("PathTip").activeSelf);
    }

    [Fact]
    public void MapEndAddsARoleToTheMapEachTime()
    {
        Run("state AnimatorMapEnd");
        Run("state AnimatorMapEnd");
        Transform[] roles = Find("Map").transform.Cast<Transform>().ToArray();
        Assert.Equal(2, roles.Length);
        foreach (Transform role in roles)
        {
            Assert.Equal("Role(Clone)", role.gameObject.name);
            Assert.Equal(2, role.localScale.x);
            Assert.InRange(role.localPosition.x, 0.33f, 0.6f);
        }
        // The clone is printed one level under Map, active, with a local x position that starts
        // with 0.
        Assert.Contains("\n  Role(Clone) active=True position=(0.", Run("scene"));
    }
}
