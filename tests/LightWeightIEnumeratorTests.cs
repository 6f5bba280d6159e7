using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Obvarel.Utils.LightWeightIEnumerator;

public class LightWeightIEnumeratorTests
{
    readonly List<string> log = new List<string>();
    readonly Straw straw = new Straw();
    readonly Attack attack = new Attack();

    [Fact]
    public void NextFrameRunsBeforeEndOfFrameAndNullActionStillWaits()
    {
        straw.StartCoroutine(IWaitForEndOfFrame(() => log.Add("end")));
        straw.StartCoroutine(IWaitForNextFrame(() => log.Add("next")));
        // The inner routine has a null action but still ends at the first frame's end. The outer
        // check has already failed earlier in that frame, so "null" appears only in frame two.
        straw.StartCoroutine(IWaitCoroutine(straw.StartCoroutine(IWaitForEndOfFrame(null)), () => log.Add("null")));
        Assert.Empty(log);
        Engine.RunFrame(0.1f);
        Assert.Equal(new[] { "next", "end" }, log);
        Engine.RunFrame(0.1f);
        Assert.Equal(new[] { "next", "end", "null" }, log);
    }

    [Fact]
    public void SecondsFollowTimeScaleAndRealSecondsDoNot()
    {
        Time.timeScale = 0.5f;
        attack.StartCoroutine(IWaitForSeconds(1, () => log.Add("game")));
        attack.StartCoroutine(IWaitForRealSeconds(1, () => log.Add("real")));
        // At scale 0.5, one real second moves game time by only 0.5, so only the real-time wait is
        // over.
        Engine.RunFrame(1);
        Assert.Equal(new[] { "real" }, log);
        Engine.RunFrame(1);
        // Reset before asserting, so a failure does not leave the static scale at 0.5.
        Time.timeScale = 1;
        Assert.Equal(new[] { "real", "game" }, log);
    }

    [Fact]
    public void UtilAndWhileRunTheFrameAfterThePredicateTurns()
    {
        bool held = true;
        straw.StartCoroutine(IWaitUtil(() => !held, () => log.Add("until")));
        straw.StartCoroutine(IWaitWhile(() => held, () => log.Add("while")));
        Engine.RunFrame(0.1f);
        Assert.Empty(log);
        held = false;
        Engine.RunFrame(0.1f);
        Assert.Equal(new[] { "until", "while" }, log);
    }

    [Fact]
    public void WaitCoroutineRunsAfterTheRoutineItWaitsOn()
    {
        bool go = false;
        var inner = attack.StartCoroutine(IWaitUtil(() => go, () => log.Add("inner")));
        attack.StartCoroutine(IWaitCoroutine(inner, () => log.Add("outer")));
        Engine.RunFrame(0.1f);
        Assert.Empty(log);
        go = true;
        // Inner comes first in the run list, so outer sees it done within the same pass.
        Engine.RunFrame(0.1f);
        Assert.Equal(new[] { "inner", "outer" }, log);
    }
}
