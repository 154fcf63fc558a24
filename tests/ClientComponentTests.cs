/*
 * Checks client UI components inside the test engine. Resources.Load returns blank placeholder
 * prefabs, so each test first adds to the asset the components and wiring the art would carry,
 * then instantiates it and drives time with Engine.RunFrame or RunFrames. The assertions read
 * tween results, raised events, the icons shown, clicks sent with SendMessage, and the curves
 * RandomTest fills.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ClientComponentTests
{
    /// <summary>
    /// Hooks a call to the named method on target into an onFinished list, as the art's wiring
    /// would, and returns target.
    /// </summary>
    static T Wire<T>(List<EventDelegate> list, T target, string method) where T : MonoBehaviour
    {
        list.Add(new EventDelegate { target = target, methodName = method });
        return target;
    }

    [Fact]
    public void C8_BonusFliesAndRaisesItsEventsAsTheTweensEnd()
    {
        // The prefab as the art wires it: a fade, a bounce, then the delayed move to the target.
        var prefab = (GameObject)Resources.Load("Assets/ArtistAssets/Prefabs/UI/PveBattleBonusAnimationPrefab.prefab");
        var owner = prefab.AddComponent<PveBattleBonusAnimationController>();
        var fade = prefab.AddComponent<TweenAlpha>();
        fade.duration = 0.2f;
        Wire(fade.onFinished, owner, "OnAlphaChangeFinished");
        // The unnamed bounce is the middle tween; the move waits out the 0.2 s delay and lasts 0.3
        // s, so it ends at 0.5 s.
        prefab.AddComponent<TweenPosition>().duration = 0.2f;
        var move = prefab.AddComponent<TweenPosition>();
        move.delay = 0.2f;
        move.duration = 0.3f;
        Wire(move.onFinished, owner, "OnBonusMoveFinished");

        // The clone stays a placeholder, so components it lacks, such as the UISprite read below,
        // are created on request.
        var bonus = ((GameObject)Object.Instantiate(prefab)).GetComponent<PveBattleBonusAnimationController>();
        bonus.InitBonus(true, new Vector3(10, 0, 0), new Vector3(100, 200, 0));
        var raised = new List<string>();
        bonus.OnBonusSpecialEffectEvent += (b, pos) => raised.Add("effect " + pos);
        bonus.OnBonusMoveEndEvent += (b, boss) => raised.Add("end " + boss);
        Assert.Equal(ClientDefine.GetBonusSpriteNameWithType(true), bonus.GetComponent<UISprite>().spriteName);

        // After three frames no event has fired, yet the bounce has already lifted the bonus above
        // y = 0.
        Engine.RunFrames(3);
        Assert.Empty(raised);
        Assert.True(bonus.transform.localPosition.y > 0f);
        Engine.RunFrames(5);
        // After five more frames only the effect event has been raised, carrying the first
        // position passed to InitBonus.
        Assert.Equal(new[] { "effect " + new Vector3(10, 0, 0) }, raised);
        Engine.RunFrames(15);
        // The end event carries the true passed to InitBonus. By then the bonus object is
        // destroyed, which Unity's == reports as equal to null.
        Assert.Equal("end True", raised.Last());
        Assert.True(bonus == null);
    }

    [Fact]
    public void C9_PathShowsOneIconPerTypeAndReportsItsIndex()
    {
        var item = ClientLoginTests.Open<AdventureUIIncidentSubSelectingPathRootItemController>(
            "Assets/ArtistAssets/Prefabs/UI/AdventureUIIncidentSubSelectingPathRootItemPrefab.prefab");
        var icons = new[] { item.TreasureIcon, item.FightingIcon, item.SurpriseIcon };
        // Joins the names of the active icons with commas, giving "" when none is shown.
        string Shown(GameObject[] all) => string.Join(",", all.Where(g => g.activeSelf).Select(g => g.name));
        var shown = new List<string>();
        // 99 matches no event type, and for it the test expects every icon hidden.
        foreach (var type in new[] { AdventrueEventType.RareGold, AdventrueEventType.Monster, AdventrueEventType.Boss, (AdventrueEventType)99 })
        {
            item.SetPathEventType(type);
            shown.Add(Shown(icons));
        }
        Assert.Equal(new[] { "TreasureIcon", "FightingIcon", "SurpriseIcon", "" }, shown);
        item.SetPathRoadType(AdventrueRoadType.Desert);
        Assert.Equal("Desert", Shown(new[] { item.Highway, item.FootPath, item.Desert, item.Hell }));

        // Index is set before the handlers are hooked, and each click reports the item's Index.
        item.Index = 2;
        var got = new List<string>();
        item.InitIncidentInfoButtonClickEvent(i => got.Add("info " + i));
        item.InitPathButtonClickEvent(i => got.Add("path " + i));
        item.IncidentButton.gameObject.SendMessage("OnClick");
        item.PathButton.gameObject.SendMessage("OnClick");
        Assert.Equal(new[] { "info 2", "path 2" }, got);
    }

    /// <summary>
    /// Loads a placeholder effect and gives its Glow child a 0.1 s scale tween from zero, a
    /// particle system and the effect animation component. The tween is also handed out, though
    /// both callers discard it.
    /// </summary>
    static GameObject EffectPrefab(string name, out TweenScale glow)
    {
        var prefab = (GameObject)Resources.Load("Assets/ArtistAssets/Prefabs/UI/Effect/" + name + ".prefab");
        var child = prefab.transform.Find("Glow").gameObject;
        glow = child.AddComponent<TweenScale>();
        glow.from = Vector3.zero;
        glow.duration = 0.1f;
        child.AddComponent<ParticleSystem>();
        child.AddComponent<NcEffectAniBehaviour>();
        return prefab;
    }

    [Fact]
    public void C10_RePlayRestartsTheTweensAndTheDelayedOneReplaysByItself()
    {
        var prefab = EffectPrefab("Effect", out _);
        prefab.AddComponent<PlayTweenEffect>();
        var effect = ((GameObject)Object.Instantiate(prefab)).GetComponent<PlayTweenEffect>();
        var glow = (TweenScale)effect.TweenList.Single();
        Engine.RunFrames(5);
        // Five frames after the start the glow still sits at its from scale of 0.
        Assert.Equal(0f, glow.transform.localScale.x);
        effect.RePlay();
        Engine.RunFrames(5);
        // RePlay restarts the tween, and five frames are enough to finish the 0.1 s scale.
        Assert.Equal(1f, glow.transform.localScale.x);

        var delayedPrefab = EffectPrefab("DelayedEffect", out _);
        delayedPrefab.AddComponent<PlayTweenEffectDelay>();
        var delayed = ((GameObject)Object.Instantiate(delayedPrefab)).GetComponent<PlayTweenEffectDelay>();
        var delayedGlow = delayed.TweenList.Single();
        Engine.RunFrame();
        // One frame in, the delayed effect keeps its tween disabled; two frames of 0.05 s enable
        // it without any call from the test.
        Assert.False(delayedGlow.enabled);
        Engine.RunFrames(2, 0.05f);
        Assert.True(delayedGlow.enabled);
        Engine.RunFrames(5);
        Assert.Equal(1f, delayedGlow.transform.localScale.x);
    }

    [Fact]
    public void C12_CurvesFillAndTheWindowCurveFollowsWindowPos()
    {
        var test = new GameObject("RandomTest").AddComponent<RandomTest>();
        // The first frame fills the curves.
        Engine.RunFrame();
        var curves = new[] { test.distribution00, test.distribution01, test.distribution02, test.distribution03,
            test.distribution04, test.distribution05, test.distribution06, test.distribution07, test.distribution08,
            test.distribution09 };
        Assert.All(curves, c => Assert.Equal(1000, c.length));
        // Each of the ten curves has 1000 keys whose values add up to 10000000, and the window
        // curve has 10 keys.
        Assert.All(curves, c => Assert.Equal(10000000f, c.keys.Sum(k => k.value)));
        Assert.Equal(10, test.windowDistribution.length);

        var first = test.windowDistribution;
        Engine.RunFrame();
        // Later frames reuse the same window curve object.
        Assert.Same(first, test.windowDistribution);
        test.windowPos = 453;
        Engine.RunFrame();
        // With windowPos 453, the window's key values add up to key 453 of distribution00.
        Assert.Equal(test.distribution00.keys[453].value, test.windowDistribution.keys.Sum(k => k.value));
    }
}
