/*
 * Drives one card-info panel. It binds child widgets by AutoBind path, turns button clicks into
 * events that carry this controller, and offers setters that callers use to fill labels, sprites,
 * item-requirement slots and reward rows. The reward, property-add, all-clear, successful and
 * tip-window sub-panels are kept exclusive: each Show method calls HideMode first, so at most one
 * of them is left active. Two sets of three name labels take turns, and the success animation
 * swaps them back when its tween ends. Passive-skill rows come from a pool of reused instances,
 * and ClearContext drops every subscriber before the base cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Protocol;

public class CardInfoJingMaiUIController : UIControllerBase
{
	/// <summary>
	/// Set true when ShowSuccessful starts the success tween and reset to false by that tween's
	/// onFinished callback.
	/// </summary>
	private bool isPlayingAnimation = false;

	/// <summary>
	/// Each widget below is found by its AutoBind path, relative to this object, and Awake and the
	/// setters use them directly, so renaming a node in the prefab breaks binding for that field.
	/// </summary>
	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject JinMaiRewardRoot;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject PropratyAddRoot;

	[AutoBind("./Anchor_C_BgRoot/Panel_AllClear", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject JinMaiAllClearAnimationRoot;

	[AutoBind("./Anchor_C_BgRoot/Panel_PointShine", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject PointShineRoot;

	[AutoBind("./Anchor_C_BgRoot/Panel_Successful", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject SuccessfulRoot;

	[AutoBind("./Anchor_C_BgRoot/Panel_TreasueGetTipWin", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject JingMaiSuccessTipWind;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject JingMaiRoot_DetailInfo;

	/// <summary>
	/// Uses InitState.NotExist where most fields use NotInit. SetJingMaiAllClear toggles this panel
	/// as the inverse of JingMaiRoot_DetailInfo.
	/// </summary>
	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMaiComplete", AutoBindAttribute.InitState.NotExist, false)]
	public GameObject JingMaiChongCompleteRoot_DetailInfo;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/ButtonAward", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton JingMaiRewardButton;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/ButtonAdd", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton JingMaiPropretyAddButton;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/ButtonInfo", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton JingMaiInfoButton;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/AnchorTopTxt/CloseBtn", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton JinMaiRewardCloseButton;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/AnchorTopTxt/CloseBtn", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton PropratyAddCloseButton;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/ButtonConfirm", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton JingMaiConfirmButton;

	[AutoBind("./Anchor_C_BgRoot/Panel_AllClear/Button_Close", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton JingMaiAllClearCloseButton;

	[AutoBind("./PointLabel", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiName;

	/// <summary>
	/// Bound to the same path as ChongNumLabel, so SetJingMaiZhenQiCount and
	/// SetJingMarRewardChongNum write the same label, and whichever runs last wins.
	/// </summary>
	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/NumShow/Label_Num", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiZhenQiCount;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_1", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiPropratyAddLabel;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_2", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiMaxNeedCount;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_3", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiMaxPropratyAddLabel;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_4/Grid_Pic/Label_ShowNum_G", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiNeddEvolutionLevelGreen;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_4/Grid_Pic/Label_ShowNum_R", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiNeddEvolutionLevelRed;

	[AutoBind("./Anchor_C_BgRoot/Panel_TreasueGetTipWin/PanelWindInfo/Label_Catalog", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiTipWinCatalogLabel;

	[AutoBind("./Anchor_C_BgRoot/Panel_TreasueGetTipWin/PanelWindInfo/Label_Name", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiTipWinNameLabel;

	[AutoBind("./Anchor_C_BgRoot/Panel_TreasueGetTipWin/PanelWindInfo/Label_Content", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiTipWinPropertyLabel = null;

	[AutoBind("./Anchor_C_BgRoot/Panel_AllClear/Middle/Label_Num", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JinMaiAllClearCatalogNumLabel;

	[AutoBind("./Anchor_C_BgRoot/Panel_AllClear/Bottom/Label_SkillEffect", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiSkillDesLabel;

	[AutoBind("./Anchor_C_BgRoot/Panel_AllClear/Bottom/SpriteSkillIcon", AutoBindAttribute.InitState.NotInit, false)]
	public UISprite JingMaiSkillSprite;

	[AutoBind("./Anchor_C_BgRoot/Panel_AllClear/Top/SpriteMingJingOfJobName", AutoBindAttribute.InitState.NotInit, false)]
	public UISprite CharacterSprite;

	[AutoBind("./Anchor_C_BgRoot/Panel_Successful/TweenGroup/Grid/Label_XueWeiCurrent", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel LastXueWeiName;

	[AutoBind("./Anchor_C_BgRoot/Panel_Successful/TweenGroup/Grid/Label_XueWeiChange", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel LastXueWeiChangeName;

	[AutoBind("./Anchor_C_BgRoot/Panel_Successful/TweenGroup/Grid/Label_XueWeiNext", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel CurrentXueWeiName;

	[AutoBind("./Anchor_C_BgRoot/Panel_Successful/TweenGroup/Grid/Label_XueWeiNextChange", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel CurrentXueWeiChangeName;

	[AutoBind("./Anchor_C_BgRoot/Panel_Successful/XueWeiNextNext", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel NextXuwWeiName;

	[AutoBind("./Anchor_C_BgRoot/Panel_Successful/XueWeiNextNextChange", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel NextXuwWeiChangeName;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_5/Panel_PropertyAdd/Grid/Label_NumHealth", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel HPAddCount;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_5/Panel_PropertyAdd/Grid/Label_NumAttack", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel AttackAddCount;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_5/Panel_PropertyAdd/Grid/Label_NumOutput", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel DamageAddCount;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_5/Panel_PropertyAdd/Grid/Label_NumReceive", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel DamageRecvAddCount;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_5/Panel_PropertyAdd/Label_NoTai", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel PropertyAddHaveNoSkill;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiInfo", AutoBindAttribute.InitState.NotInit, false)]
	public GameObject JinMaiInfoRoot = null;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiInfo/AnchorTopTxt/CloseBtn", AutoBindAttribute.InitState.NotInit, false)]
	public UIButton JinMaiInfoUICloseButton;

	/// <summary>
	/// The eight reward rows are gathered, in this order, into JingMaiRewardList, and
	/// SetJingMaiRewardListInfo fills them by index.
	/// </summary>
	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward1", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai1;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward2", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai2;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward3", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai3;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward4", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai4;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward5", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai5;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward6", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai6;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward7", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai7;

	[AutoBind("./Anchor_C_BgRoot/Panel_JingMaiReward/PanelReward/ScrollView/Table/Grid_Reward8", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoJingMainRewardUIController JinMai8;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMaiComplete/PassiveSkills/BG/SpriteSkillIcon", AutoBindAttribute.InitState.NotInit, false)]
	public UISprite JingMaiRewardSkillSpriteInfo;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMaiComplete/PassiveSkills/BG/Label_SkillEffect", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiRewardSkillDesc;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMaiComplete/PassiveSkills/BG/Label_SkillName", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel JingMaiRewardSkillName;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/NumShow/Label_Num", AutoBindAttribute.InitState.NotInit, false)]
	public UILabel ChongNumLabel;


	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMaiComplete/PassiveSkills/BG/Label_ZhenQi", AutoBindAttribute.InitState.NotExist, false)]
	public UILabel ChongNumLabel_Big;

	/// <summary>
	/// This bound item is the template that AllocateListItem clones, and each clone is parented to
	/// this item's own parent, which holds the UIGrid that is repositioned.
	/// </summary>
	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_5/Panel_Tai/ScrollView/Table/Grid_Item", AutoBindAttribute.InitState.NotInit, false)]
	public CardinfoJingMaiPassiveSkillItemController CardinfoJingMaiPassiveSkillItemPrefab = null;

	[AutoBind("./Anchor_C_BgRoot/Panel_PropertyAdd/PanelPropertyAdd/ShowGroup_5/Panel_PropertyAdd/ScrollView", AutoBindAttribute.InitState.NotInit, false)]
	public UIScrollView PropratyAddPropratyScrollwViewParent;


	/// <summary>
	/// The four requirement slots are gathered, in order, into JinMaiNeddItemList, which
	/// SetXueWeiNeedItemList fills by index.
	/// </summary>
	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/PanelInOut/Grid/Panel_Item1", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoUINeedItemSubController JingMaiRoot_DetailInfo_ItemInfo_Item1;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/PanelInOut/Grid/Panel_Item2", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoUINeedItemSubController JingMaiRoot_DetailInfo_ItemInfo_Item2;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/PanelInOut/Grid/Panel_Item3", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoUINeedItemSubController JingMaiRoot_DetailInfo_ItemInfo_Item3;

	[AutoBind("./Anchor_C_BgRoot/DetailInfo/Panel_JingMai/PanelInOut/Grid/Panel_Item4", AutoBindAttribute.InitState.NotInit, false)]
	public CardInfoUINeedItemSubController JingMaiRoot_DetailInfo_ItemInfo_Item4;



	/// <summary>
	/// Each event is raised with this controller by the matching private click handler. A null
	/// event makes the click do nothing, and ClearContext sets every event back to null.
	/// </summary>
	public event Action<CardInfoJingMaiUIController> EventOnJingMaiRewardButtonClick = null;
	public event Action<CardInfoJingMaiUIController> EventOnJingMaiPropretyAddButtonClick = null;
	public event Action<CardInfoJingMaiUIController> EventOnJingMaiInfoButtonClick = null;
	public event Action<CardInfoJingMaiUIController> EventOnJinMaiRewardCloseButtonClick = null;
	public event Action<CardInfoJingMaiUIController> EventOnPropratyAddCloseButtonClick = null;
	public event Action<CardInfoJingMaiUIController> EventOnJingMaiConfirmButtonClick = null;
	public event Action<CardInfoJingMaiUIController> EventOnJingMaiAllClearCloseButtonClick = null;
	public event Action<CardInfoJingMaiUIController> EventOnJinMaiInfoUICloseButtonClick = null;


	/// <summary>
	/// Hooks NGUI click listeners onto the eight buttons. These use +=, so each call of Awake adds
	/// another subscription.
	/// </summary>
	public void Awake()
	{
		UIEventListener.Get(JingMaiRewardButton.gameObject).onClick += OnJingMaiRewardButtonClick;
		UIEventListener.Get(JingMaiPropretyAddButton.gameObject).onClick += OnJingMaiPropretyAddButtonClick;
		UIEventListener.Get(JingMaiInfoButton.gameObject).onClick += OnJingMaiInfoButtonClick;

		UIEventListener.Get(JinMaiRewardCloseButton.gameObject).onClick += OnJinMaiRewardCloseButtonClick;
		UIEventListener.Get(PropratyAddCloseButton.gameObject).onClick += OnPropratyAddCloseButtonClick;
		UIEventListener.Get(JingMaiConfirmButton.gameObject).onClick += OnJingMaiConfirmButtonClick;
		UIEventListener.Get(JingMaiAllClearCloseButton.gameObject).onClick += OnJingMaiAllClearCloseButtonClick;
		UIEventListener.Get(JinMaiInfoUICloseButton.gameObject).onClick += OnJinMaiInfoUICloseButtonClick;
	}

	/// <summary>
	/// Clears the four requirement slots and drops all external subscribers, then runs the base
	/// cleanup. The Awake listeners stay attached, but once the events are null a click raises
	/// nothing.
	/// </summary>
	public override void  ClearContext()
	{
		JingMaiRoot_DetailInfo_ItemInfo_Item1.ClearContext();
		JingMaiRoot_DetailInfo_ItemInfo_Item2.ClearContext();
		JingMaiRoot_DetailInfo_ItemInfo_Item3.ClearContext();
		JingMaiRoot_DetailInfo_ItemInfo_Item4.ClearContext();
		
		EventOnJingMaiRewardButtonClick = null;
		EventOnJingMaiPropretyAddButtonClick = null;
		EventOnJingMaiInfoButtonClick = null;
		EventOnJinMaiRewardCloseButtonClick = null;
		EventOnPropratyAddCloseButtonClick = null;
		EventOnJingMaiConfirmButtonClick = null;
		EventOnJingMaiAllClearCloseButtonClick = null;
		EventOnJinMaiInfoUICloseButtonClick = null;
		base.ClearContext();
	}

	internal void Hide()
	{
		gameObject.SetActive(false);
	}

	internal void Show()
	{
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Calls HideMode first, so ShowJingMaiReward(false) also closes every other exclusive
	/// sub-panel.
	/// </summary>
	internal void ShowJingMaiReward(bool isShow)
	{
		HideMode();
		JinMaiRewardRoot.SetActive(isShow);
	}

	/// <summary>
	/// Like the other Show methods this closes the other sub-panels first. The scroll view is reset
	/// through a deferred callback, scheduled even when isShow is false, so that it runs after the
	/// panel has been activated, with 3 passed on to ExcuteNextUpdate unchanged.
	/// </summary>
	internal void ShowJingMaiPropertyAdd(bool isShow)
	{
		HideMode();
		PropratyAddRoot.SetActive(isShow);
		ExcuteNextUpdate(()=>
		  {
			PropratyAddPropratyScrollwViewParent.ResetPosition();
			// After ResetPosition the vertical bar is put at 0 and the scrollbars are refreshed so
			// that bar and content agree.
			PropratyAddPropratyScrollwViewParent.verticalScrollBar.value = 0;
			PropratyAddPropratyScrollwViewParent.UpdateScrollbars();	
		} ,3);
	}

	/// <summary>
	/// Chooses between the static fill and the animated success path. Only the animated path uses
	/// lastName, because it shows the names one step behind before the tween swaps them.
	/// </summary>
	public void UpdateXueWeiInfo(string lastName,string currName, string nextName, string nextNextName, bool isChongXueOperation)
	{
		if (isChongXueOperation == false)
		{
			InitXueWeiInfo(currName, nextName, nextNextName);
		}
		else
		{
			ShowSuccessful(lastName, currName, nextName, nextNextName);
		}
	}

	/// <summary>
	/// Shows the "change" label set and hides the plain set, then gives both sets the same three
	/// names, so the hidden set already matches when ShowSuccessful later shows it.
	/// </summary>
	internal void InitXueWeiInfo(string currName, string nextName, string nextNextName)
	{
		SetXueweiChangeNameValid(true);
		SetXueWeiNameValid(false);
		SetXueWeiChangeNameInfo(currName, nextName, nextNextName);
		SetXueWeiNameInfo(currName, nextName, nextNextName);
	}

	/// <summary>
	/// Shows the plain set one step behind (last, curr, next) and fills the hidden change set one
	/// step ahead (curr, next, nextNext). When the CurrentXueWeiName alpha tween ends, the sets
	/// swap back. For example, with A,B,C,D the plain set shows A,B,C during the tween and B,C,D is
	/// shown after it.
	/// </summary>
	internal void ShowSuccessful(string lastName,string currName, string nextName, string nextNextName)
	{
		isPlayingAnimation = true;
		HideMode();
		SuccessfulRoot.SetActive(true);
		PointShineRoot.SetActive(true);
		SetXueweiChangeNameValid(false);
		SetXueWeiNameValid(true);
		SetXueWeiNameInfo(lastName, currName, nextName);
		SetXueWeiChangeNameInfo(currName, nextName, nextNextName);
		TweenAlpha tweenAlpha = CurrentXueWeiName.GetComponent<TweenAlpha>();
		// The old onFinished handlers are cleared so that repeated successes do not stack
		// callbacks that would each run the swap again.
		tweenAlpha.onFinished.Clear();
		EventDelegate.Add(tweenAlpha.onFinished, () =>
		  {
			isPlayingAnimation = false;
			SetXueWeiNameValid(false);
			SetXueweiChangeNameValid(true);
		});
		// Both tweens are replayed after the texts and visibility are set, so the animation starts
		// from the new names. PointShineRoot is not in HideMode, so it stays active after the
		// other panels close.
		SuccessfulRoot.GetComponent<PlayTweenEffect>().RePlay();
		PointShineRoot.GetComponent<PlayTweenEffect>().RePlay();
	}

	/// <summary>
	/// Fills only the plain label set, taking its arguments as last, current and next in display
	/// order.
	/// </summary>
	public void SetXueWeiNameInfo(string lastName, string currentName, string nextName)
	{
		CurrentXueWeiName.text = currentName;
		LastXueWeiName.text = lastName;
		NextXuwWeiName.text = nextName;
	}

	/// <summary>
	/// Closes every exclusive sub-panel through HideMode, which does not touch PointShineRoot or
	/// JinMaiInfoRoot.
	/// </summary>
	internal void HideSuccessful()
	{
		HideMode();
	}

	/// <summary>
	/// Closes the other sub-panels, then shows the tip window with its three texts, which are set
	/// as given, with no formatting.
	/// </summary>
	internal void ShowJingMaiSuccessTipWin(string catalogName, string jingMaiName, string addPropertyStr)
	{
		HideMode();
		JingMaiSuccessTipWind.SetActive(true);
		JingMaiTipWinCatalogLabel.text = catalogName;
		JingMaiTipWinNameLabel.text = jingMaiName;
		JingMaiTipWinPropertyLabel.text = addPropertyStr;
	}

	/// <summary>
	/// Shows the all-clear panel and replays its tween. The close button appears only when the
	/// character's parent TweenPosition ends, through a one-shot onFinished handler, and the
	/// earlier handlers are cleared first so only one is pending.
	/// </summary>
	internal void ShowJingMaiAllClear(SpriteInfo skillSprite, SpriteInfo characterSprite, string skillDes,int Chong)
	{
		HideMode();
		JinMaiAllClearAnimationRoot.SetActive(true);
		JingMaiSkillDesLabel.text = skillDes;
		JingMaiSkillSprite.atlas = skillSprite.atlas;
		JingMaiSkillSprite.spriteName = skillSprite.spriteName;
		JinMaiAllClearAnimationRoot.GetComponent<PlayTweenEffect>().RePlay();
		JinMaiAllClearCatalogNumLabel.text = Chong.ToString();
		TweenPosition tweenPosition = CharacterSprite.transform.parent.GetComponent<TweenPosition>();
		tweenPosition.onFinished.Clear();
		EventDelegate.Add(tweenPosition.onFinished, ShowJingMaiAllClearCloseButton,true);
		// The character sprite is set after RePlay is called; the sprite is swapped within the
		// same call, before the tween has progressed.
		CharacterSprite.atlas = characterSprite.atlas;
		CharacterSprite.spriteName = characterSprite.spriteName;
	}

	/// <summary>
	/// Called only from the all-clear tween's onFinished, so the close button stays hidden until
	/// the animation ends.
	/// </summary>
	internal void ShowJingMaiAllClearCloseButton()
	{
		JingMaiAllClearCloseButton.gameObject.SetActive(true);
	}

	/// <summary>
	/// Hides the close button as well as the panels, so that the next ShowJingMaiAllClear again
	/// waits for its tween before offering the button.
	/// </summary>
	internal void HideJingMaiAllClear()
	{
		HideMode();
		JingMaiAllClearCloseButton.gameObject.SetActive(false);
	}

	/// <summary>
	/// Not part of HideMode, so the info window keeps its state while the other sub-panels switch.
	/// </summary>
	internal void ShowHideJingMaiInfoWin(bool isShow)
	{
		JinMaiInfoRoot.gameObject.SetActive(isShow);
	}

	/// <summary>
	/// The one place that defines which sub-panels are exclusive. The Show methods rely on it, so a
	/// new exclusive panel must be added here.
	/// </summary>
	private void HideMode()
	{
		JinMaiRewardRoot.SetActive(false);
		PropratyAddRoot.SetActive(false);
		JinMaiAllClearAnimationRoot.SetActive(false);
		SuccessfulRoot.SetActive(false);
		JingMaiSuccessTipWind.SetActive(false);
	}

	public void SetJingMaiName(string name)
	{
		JingMaiName.text = name;
	}

	public void SetJingMaiZhenQiCount(int count)
	{
		JingMaiZhenQiCount.text = count.ToString();
	}

	public void SetJingMaiMaxNeedCount(int count)
	{
		JingMaiMaxNeedCount.text = count.ToString();
	}

	/// <summary>
	/// Both labels get the level, and only the parent of the matching one is shown: green when
	/// isCan is true, red otherwise.
	/// </summary>
	public void SetJingMaiNeddEvolutionLevel(int level,bool isCan)
	{
		JingMaiNeddEvolutionLevelGreen.transform.parent.gameObject.SetActive(isCan);
		JingMaiNeddEvolutionLevelRed.transform.parent.gameObject.SetActive(!isCan);
		JingMaiNeddEvolutionLevelGreen.text = level.ToString();
		JingMaiNeddEvolutionLevelRed.text = level.ToString();
	}


	/// <summary>
	/// Fills only the change label set. Callers pass the names in display order, last through next.
	/// </summary>
	public void SetXueWeiChangeNameInfo(string lastName, string currentName, string nextName)
	{
		LastXueWeiChangeName.text = lastName;
		
		CurrentXueWeiChangeName.text = currentName;
		
		NextXuwWeiChangeName.text = nextName;
		
	}

	/// <summary>
	/// Shows or hides the three change labels together. Callers set this and SetXueWeiNameValid to
	/// opposite values so that only one set is visible.
	/// </summary>
	public void SetXueweiChangeNameValid(bool isValid)
	{
		LastXueWeiChangeName.gameObject.SetActive(isValid);
		CurrentXueWeiChangeName.gameObject.SetActive(isValid);
		NextXuwWeiChangeName.gameObject.SetActive(isValid);
	}

	public void SetXueWeiNameValid(bool isValid)
	{
		LastXueWeiName.gameObject.SetActive(isValid);
		CurrentXueWeiName.gameObject.SetActive(isValid);
		NextXuwWeiName.gameObject.SetActive(isValid);
	}

	/// <summary>
	/// Fills the four slots by index, and any entries past the fourth are ignored. For example,
	/// with two needs slots 0 and 1 are filled and shown, and 2 and 3 are hidden.
	/// </summary>
	public void SetXueWeiNeedItemList(List<ProDropItemInfo> needItemList, Dictionary<string, SpriteInfo> spriteDic)
	{
		for (int i = 0; i < JinMaiNeddItemList.Count; i++)
		{
			if (i > needItemList.Count - 1)
			{
				JinMaiNeddItemList[i].gameObject.SetActive(false);
			}
			else
			{
				JinMaiNeddItemList[i].gameObject.SetActive(true);
				uint haveCount = 0;
				// The owned count comes from the player context by item type: items by id, cards
				// by the unequipped and unlocked count, Zhenqi from the player total. Any other
				// type is left at 0.
				if (needItemList[i].Type == (uint)ItemType.ItemType_Item)
				{
                    haveCount = GameClient.instance.playerContext.GetItemCountById(needItemList[i].Id);
				}
				else if (needItemList[i].Type == (uint)ItemType.ItemType_Card)
				{
					haveCount = GameClient.instance.playerContext.GetUnEquipedAndUnlockCardCountById(needItemList[i].Id);
				}
				else if (needItemList[i].Type == (uint)ItemType.ItemType_Zhenqi)
				{
					haveCount = (uint)GameClient.instance.playerContext.Zhenqi;
				}
				uint needCount = needItemList[i].Num;
			
				JinMaiNeddItemList[i].SetItemInfoNum(haveCount,needCount);
				JinMaiNeddItemList[i].SetBaseItemInfo((ItemType)needItemList[i].Type, needItemList[i].Id);

				string itemIconName = null;
				string itemName = null;
				bool isPuzzle = false;
				PlayerContext.GetDetailFromDropItemInfo(needItemList[i], out itemIconName, out itemName, ref isPuzzle);
				// The dictionary indexer throws KeyNotFoundException when spriteDic has no entry
				// for the resolved icon name, so callers must load every icon first.
				JinMaiNeddItemList[i].SetItemSprite(spriteDic[itemIconName]);
			}
		}
	}

	/// <summary>
	/// Built from the eight bound rows on first read, and rebuilt on any read while the list is
	/// empty, so setting an empty list restores the defaults.
	/// </summary>
	[HideInInspector]
	public List<CardInfoJingMainRewardUIController> JingMaiRewardList
	{
		get
		{
			if (jinMaiReawrdList.Count <= 0)
			{
				jinMaiReawrdList = new List<CardInfoJingMainRewardUIController> (){
				JinMai1,JinMai2,JinMai3,JinMai4,JinMai5,JinMai6,JinMai7,JinMai8
				};
			}
			return jinMaiReawrdList;
		}
		set
		{
			jinMaiReawrdList = value;
		}
	}
	/// <summary>
	/// Built in the same lazy way from the four requirement slots. Setting a shorter list limits
	/// how many slots SetXueWeiNeedItemList touches.
	/// </summary>
	[HideInInspector]
	public List<CardInfoUINeedItemSubController> JinMaiNeddItemList
	{
		get
		{
			if (jinMaiNeddItemList.Count <= 0)
			{
				jinMaiNeddItemList = new List<CardInfoUINeedItemSubController>()
				{
					JingMaiRoot_DetailInfo_ItemInfo_Item1,
					JingMaiRoot_DetailInfo_ItemInfo_Item2,
					JingMaiRoot_DetailInfo_ItemInfo_Item3,
					JingMaiRoot_DetailInfo_ItemInfo_Item4
				};
			}
			return jinMaiNeddItemList;
		}
		set
		{
			jinMaiNeddItemList = value;
		}
	}
	/// <summary>
	/// Pool shared by AllocateListItem and the two free methods. Items move between these two lists
	/// and are never destroyed.
	/// </summary>
	private List<UIControllerBase> ItemFreeList = new List<UIControllerBase>();
	private List<UIControllerBase> ItemUsedList = new List<UIControllerBase>();
	private List<CardInfoJingMainRewardUIController> jinMaiReawrdList = new List<CardInfoJingMainRewardUIController>();
	private List<CardInfoUINeedItemSubController> jinMaiNeddItemList = new List<CardInfoUINeedItemSubController>();
	public void SetJingMaiPropratyAddLabel(string str)
	{
		JingMaiPropratyAddLabel.text = str;
	}

	/// <summary>
	/// Hides only the ShowGroup_1 label, not the property-add panel, which
	/// ShowJingMaiPropertyAdd(false) closes.
	/// </summary>
	public void HideJingMaiPropertyAdd()
	{
		JingMaiPropratyAddLabel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Adds one pooled row per call. Callers call ClearPassiveSkill before adding a new set, or
	/// rows from the previous fill stay. The no-skill label is hidden and the grid is marked to
	/// re-lay out its children.
	/// </summary>
	internal void SetPassiveSkillInfo(SpriteInfo skillIcon, string skillName, string skillInfo)
	{
		var item = AllocateListItem<CardinfoJingMaiPassiveSkillItemController>(CardinfoJingMaiPassiveSkillItemPrefab.gameObject,
		                                                                       CardinfoJingMaiPassiveSkillItemPrefab.transform.parent.gameObject);
		item.SetPassiveSkillInfo(skillIcon,skillName,skillInfo);
		PropertyAddHaveNoSkill.gameObject.SetActive(false);
		CardinfoJingMaiPassiveSkillItemPrefab.transform.parent.GetComponent<UIGrid>().repositionNow = true;
	}

	/// <summary>
	/// Only shows the no-skill label. It does not free rows, so ClearPassiveSkill has to run first
	/// for an empty state.
	/// </summary>
	internal void SetPassiveSkillInfoNoHave()
	{
		PropertyAddHaveNoSkill.gameObject.SetActive(true);
	}

	internal void ClearPassiveSkill()
	{
		FreeAllItem<CardinfoJingMaiPassiveSkillItemController>();
	}

	public void SetJingMaiMaxPropratyAddLabel(string str)
	{
		JingMaiMaxPropratyAddLabel.text = str;
	}

	/// <summary>
	/// Each value gets a "+" prefix with no sign check. For example, 120 shows as "+120", and -5
	/// shows as "+-5".
	/// </summary>
	public void SetJingMaiPropertyAddInfo(int hpAddCount, int attackAddCount, int damageAddCount, int damageRecvAddCount)
	{
		HPAddCount.text = "+" + hpAddCount.ToString();
		AttackAddCount.text = "+" + attackAddCount.ToString();
		DamageAddCount.text = "+" + damageAddCount.ToString();
		DamageRecvAddCount.text = "+" + damageRecvAddCount.ToString();
	}

	/// <summary>
	/// Fills rows up to the shorter of the two lists and leaves any further rows unchanged. A row
	/// gets state 3 by default, 2 when its JingMaiID equals currentJingMaiIndex, and 1 when its ID
	/// is lower. For example, IDs 5,6,7 with current 6 give 1,2,3.
	/// </summary>
	public void SetJingMaiRewardListInfo(List<jingMaiRewardInfo> jingMaiRewardInfoList, int currentJingMaiIndex = 0)
	{
		for (int i = 0; i < JingMaiRewardList.Count && i < jingMaiRewardInfoList.Count; i++)
		{
			int state = 3;
			if (jingMaiRewardInfoList[i].JingMaiID == currentJingMaiIndex)
			{
				state = 2;
			}
            
			if (jingMaiRewardInfoList[i].JingMaiID < currentJingMaiIndex)
			{
				state = 1;
			}
			// This check comes after the others and overrides them, so when currentJingMaiIndex is
			// 608 every row gets state 1.
			if (currentJingMaiIndex == 608)
			{
				state = 1;
			}
			
			JingMaiRewardList[i].SetJingMaiRewardInfo(jingMaiRewardInfoList[i].Name, jingMaiRewardInfoList[i].propertyStr, state);
		}
	}

	/// <summary>
	/// A null sprite leaves the previous icon in place while the name and description are still
	/// replaced.
	/// </summary>
	public void SetJingMaiRewardSkillInfo(SpriteInfo skillSprite, string skillDesc,string skillName)
	{
		if (skillSprite != null)
		{
			JingMaiRewardSkillSpriteInfo.atlas = skillSprite.atlas;
			JingMaiRewardSkillSpriteInfo.spriteName = skillSprite.spriteName;
		}
		JingMaiRewardSkillDesc.text = skillDesc;
		JingMaiRewardSkillName.text = skillName;
	}

	/// <summary>
	/// Writes the same number to the detail label and to the complete panel's label, so both panels
	/// agree whichever is visible.
	/// </summary>
	public void SetJingMarRewardChongNum(int num)
	{
		ChongNumLabel.text = num.ToString();
		ChongNumLabel_Big.text = num.ToString();
	}

	/// <summary>
	/// Shows one of the two detail panels, never both: the normal panel when isClear is false and
	/// the complete panel when it is true.
	/// </summary>
	public void SetJingMaiAllClear(bool isClear)
	{
		JingMaiRoot_DetailInfo.gameObject.SetActive(!isClear);
		JingMaiChongCompleteRoot_DetailInfo.gameObject.SetActive(isClear);
	}



	/// <summary>
	/// Reuses the oldest free instance if there is one, otherwise clones the prefab under the
	/// parent with NGUITools.AddChild. Either way the instance is recorded as used and activated
	/// before it is returned.
	/// </summary>
	public T_UICtrl AllocateListItem<T_UICtrl>(GameObject prefab, GameObject parent) where T_UICtrl : UIControllerBase
	{
		T_UICtrl uiCtrl = null;
		
		if (ItemFreeList.Count > 0)
		{
			uiCtrl = ItemFreeList[0] as T_UICtrl;
			ItemUsedList.Add(ItemFreeList[0]);
			ItemFreeList.RemoveAt(0);
		}
		else
		{
			GameObject instance = NGUITools.AddChild(parent, prefab);
			uiCtrl = instance.GetComponent<T_UICtrl>();
			ItemUsedList.Add(uiCtrl);
		}
		
		uiCtrl.gameObject.SetActive(true);
		return uiCtrl;
	}

	/// <summary>
	/// Returns one instance to the free list and deactivates it. Unlike FreeAllItem, it does not
	/// call ClearContext.
	/// </summary>
	public void FreeListItem<T_UICtrl>(T_UICtrl uiCtrl) where T_UICtrl : UIControllerBase
	{
		ItemUsedList.Remove(uiCtrl);
		ItemFreeList.Add(uiCtrl);
		uiCtrl.gameObject.SetActive(false);
	}

	/// <summary>
	/// Clears, deactivates and frees every used instance, then empties the used list after the
	/// loop, since removing entries while iterating would break the foreach.
	/// </summary>
	public void FreeAllItem<T_UICtrl>() where T_UICtrl : UIControllerBase
	{
		foreach (var item in ItemUsedList)
		{
			item.ClearContext();
			ItemFreeList.Add(item);
			item.gameObject.SetActive(false);
		}
		ItemUsedList.Clear();
	}

	/// <summary>
	/// Each handler ignores the clicked object and raises its event with this controller, if
	/// anything has subscribed.
	/// </summary>
	private void OnJingMaiRewardButtonClick(GameObject go)
	{
		if (EventOnJingMaiRewardButtonClick != null)
			EventOnJingMaiRewardButtonClick(this);
	}

	private void OnJingMaiPropretyAddButtonClick(GameObject go)
	{
		if (EventOnJingMaiPropretyAddButtonClick != null)
			EventOnJingMaiPropretyAddButtonClick(this);
	}

	private void OnJingMaiInfoButtonClick(GameObject go)
	{
		if (EventOnJingMaiInfoButtonClick != null)
			EventOnJingMaiInfoButtonClick(this);
	}

	private void OnJinMaiRewardCloseButtonClick(GameObject go)
	{
		if (EventOnJinMaiRewardCloseButtonClick != null)
			EventOnJinMaiRewardCloseButtonClick(this);
	}

	private void OnPropratyAddCloseButtonClick(GameObject go)
	{
		if (EventOnPropratyAddCloseButtonClick != null)
			EventOnPropratyAddCloseButtonClick(this);
	}

	private void OnJingMaiConfirmButtonClick(GameObject go)
	{
		if (EventOnJingMaiConfirmButtonClick != null)
			EventOnJingMaiConfirmButtonClick(this);
	}

	private void OnJingMaiAllClearCloseButtonClick(GameObject go)
	{
		if (EventOnJingMaiAllClearCloseButtonClick != null)
			EventOnJingMaiAllClearCloseButtonClick(this);
	}

	private void OnJinMaiInfoUICloseButtonClick(GameObject go)
	{
		if (EventOnJinMaiInfoUICloseButtonClick != null)
			EventOnJinMaiInfoUICloseButtonClick(this);
	}
}
