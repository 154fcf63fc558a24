/*
 * PlayTweenEffectDelay replays its tween 0.05 seconds after starting. RandomTest checks the spread
 * of RandomInt in Start: it deals draws round-robin into ten streams, counts each value and each
 * block of ten values, and plots the block counts as curves. Update then plots the raw counts of
 * stream 0 for whichever block windowPos selects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Quaterex.ProjectM.BattleSimulater;

public class PlayTweenEffectDelay : PlayTweenEffect
{
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.05f);
        RePlay();
    }
}

public class RandomTest : MonoBehaviour
{
    const int testRange = 10000;
    const int windowRange = 10;
    const int testMultiple = 1000;

    AnimationCurve[] curves;

    List<int[]> countList;
    List<int[]> windowCountList;

    public AnimationCurve distribution00;
    public AnimationCurve distribution01;
    public AnimationCurve distribution02;
    public AnimationCurve distribution03;
    public AnimationCurve distribution04;
    public AnimationCurve distribution05;
    public AnimationCurve distribution06;
    public AnimationCurve distribution07;
    public AnimationCurve distribution08;
    public AnimationCurve distribution09;

    public AnimationCurve windowDistribution;

    public List<AnimationCurve> curveList;

    /// <summary>
    /// There are 1000 windows, so windowPos 999 covers values 9990 to 9999.
    /// </summary>
    [Range(0f, testMultiple - 1)]
    public int windowPos;

    /// <summary>
    /// -1 differs from any inspector-set windowPos, so the first Update builds the curve.
    /// </summary>
    int _lastWindowPos = -1;

    void Start()
    {
        // The new curves go into both the array and the public fields, so the results show in the
        // Inspector.
        curves = new AnimationCurve[]
        {
                distribution00= new AnimationCurve(),
                distribution01= new AnimationCurve(),
                distribution02= new AnimationCurve(),
                distribution03= new AnimationCurve(),
                distribution04= new AnimationCurve(),
                distribution05= new AnimationCurve(),
                distribution06= new AnimationCurve(),
                distribution07= new AnimationCurve(),
                distribution08= new AnimationCurve(),
                distribution09= new AnimationCurve(),
        };
        var streamCount = curves.Length;

        countList = new List<int[]>();
        windowCountList = new List<int[]>();


        for (int i = 0; i < streamCount; i++)
        {
            countList.Add(new int[testRange]);
            windowCountList.Add(new int[testMultiple]);

            for (int j = 0; j < testRange; j++)
                (countList[i])[j] = 0;
            for (int j = 0; j < testMultiple; j++)
                (windowCountList[i])[j] = 0;
        }

        var random = new RandomInt(0);

        // 10000 × 1000 × 10 = 100,000,000 draws, giving each stream 10,000,000 values, about 1000
        // per value and 10,000 per window if uniform.
        long testTime = testRange * testMultiple * streamCount;
        for (long i = 0; i < testTime; i++)
        {
            var value = random.Next(testRange);
            // Draw i goes to stream i mod 10; for example, draw 23 goes to stream 3.
            int stream = (int)(i % streamCount);
            var counter = countList[stream];
            var windowCounter = windowCountList[stream];
            counter[value]++;
            // Integer division groups values by tens, so value 4567 lands in window 456; indexing
            // relies on Next returning 0 to testRange − 1.
            windowCounter[value / windowRange]++;
        }

        for (int i = 0; i < streamCount; i++)
        {
            var curve = curves[i];
            var counter = windowCountList[i];
            for (int j = 0; j < counter.Length; j++)
                curve.AddKey(j, counter[j]);
        }
        
    }

    void Update()
    {
        if(_lastWindowPos != windowPos)
        {
            Debug.Log("WindowPos changed to " + windowPos);
            windowDistribution = new AnimationCurve();
            // For example, windowPos 456 reads the raw counts for values 4560 to 4569, and only
            // from stream 0.
            int windowStart = windowPos * windowRange;
            var count = countList[0];
            for (int i = 0; i < windowRange; i++)
                windowDistribution.AddKey(i, count[windowStart + i]);
            _lastWindowPos = windowPos;
        }
    }

}
