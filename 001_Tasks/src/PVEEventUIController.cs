/*
 * Manages a horizontal, scrollable list of PVE event entries plus an enter button and a main-UI
 * button, and exposes the two button clicks as events for a caller to subscribe to. A caller
 * rebuilds the list in three steps. ReloadItems hides every fixed item group and empties
 * subControllerList. Then one Add method per event shows that group, sets its lock state and
 * queues it. Finally FinishAddAction lays the queued items out left to right in the order they
 * were added and resets the scroll bar. The selection lives in currentSelectedItem, and one lazily
 * created arrow effect object is handed from item to item as the selection changes.
 */
using UnityEngine;
using System;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.Core;
using Quaterex;
using System.Collections.Generic;

public class PVEEventUIController : UIControllerBase
{
    [AutoBind("EnterButton")]
    public UIButton enterButton;
    [AutoBind("MainUIButton")]
    public UIButton mainUIButton;
    [AutoBind("PVEEventDescribeLabel")]
    public UILabel describeLabel;

    [AutoBind("ChuangWangBaoZang_Group")]
    public PVEEventItemController chuangWangBaoZangController;
    [AutoBind("JieBiao_Group")]
    public PVEEventItemController jieBiaoController;
    [AutoBind("JuXianZhuang_Group")]
    public PVEEventJuXianZhuangItemController normalJuXianZhuangController;
    [AutoBind("JuXianZhuangSpecial1_Group")]
    public PVEEventJuXianZhuangItemController specialJuXianZhuangController;
    [AutoBind("Adventure_Group")]
    public PVEEventAdventureItemController adventureController;
    [AutoBind("MoJiaoRuQin_Group")]
    public PVEEventItemController moJiaoRuQinController;
    [AutoBind("SFExpressage_Group")]
    public PVEEventSFExpressageItemController SFExpressageController;

    [AutoBind("DaoChang_Group")]
    public PVEEventItemController daoChangController;

    [AutoBind("YungongJuqi_Group")]
    public PVEEventItemController YungongJuqiController;

    [AutoBind("EventListScrollView")]
    public UIScrollView eventListScrollView;

    [AutoBind("EventListScrollBar")]
    public UIScrollBar eventListScrollBar;

    [HideInInspector]
    public List<PVEEventItemController> subControllerList = new List<PVEEventItemController>();

    [HideInInspector]
    public PVEEventItemController currentSelectedItem;

    [UnbindDependence]
    [AutoBind("Assets/ArtistAssets/Prefabs/UI/Effect/PropertyArrowsEffectUIPrefab.prefab", AutoBindAttribute.BindRange.InProject)]
    public GameObject ArrowEffectPrefab;

    private GameObject arrowEffect;
    /// <summary>
    /// Created from ArrowEffectPrefab on first read and reused afterwards, so a single arrow
    /// instance is shared and moved between items rather than one per item.
    /// </summary>
    private GameObject ArrowEffect
    {
        get
        {
            if (arrowEffect == null)
            {
                arrowEffect = Instantiate(ArrowEffectPrefab) as GameObject;
            }
            return arrowEffect;
        }
    }

    [HideInInspector]
    public event Action eventOnMainUIButtonClick;
    [HideInInspector]
    public event Action eventOnEnterButtonClick;


    /// <summary>
    /// Layout inputs for FinishAddAction: the first item sits at (initItemPosX, initItemPosY), and
    /// distance is the gap between one item's right edge and the next item's left edge.
    /// </summary>
    public int initItemPosX = 0;
    public int initItemPosY = 0;
    public int distance = 0;

    /// <summary>
    /// Horizontal offsets applied by SetScrollViewForPveEventItem after the bar is reset to 0, one
    /// per selection key it recognises.
    /// </summary>
    public int scrollViewMovementForJuXianZhuang = 0;
    public int scrollViewMovementForKongfuRob = 0;
    public int scrollViewMovementForAdventure = 0;
    public int scrollViewMovementForChuangWang = 0;
    public int scrollViewMovementForSFExpress = 0;
    public int scrollViewMovementForDaoChang = 0;
    public int scrollViewMovementForYungongjuqi = 0;
    public int scrollViewMovementForJiZhangWuJue = 0;

    void Awake()
    {
        // Subscribing in Awake makes the buttons forward clicks from the moment the object wakes;
        // the handlers only raise the public events, so nothing happens until a caller subscribes.
        UIEventListener.Get(mainUIButton.gameObject).onClick += this.OnMainUIButtonClick;
        UIEventListener.Get(enterButton.gameObject).onClick += this.OnEnterButtonClick;
    }

    /// <summary>
    /// Drops every subscriber of both button events, then forwards ClearContext to each of the nine
    /// item controllers; subControllerList and currentSelectedItem are left as they are.
    /// </summary>
    public override void ClearContext()
    {
        this.eventOnEnterButtonClick = null;
        this.eventOnMainUIButtonClick = null;
        chuangWangBaoZangController.ClearContext();
        jieBiaoController.ClearContext();
        normalJuXianZhuangController.ClearContext();
        specialJuXianZhuangController.ClearContext();
        moJiaoRuQinController.ClearContext();
        adventureController.ClearContext();
        SFExpressageController.ClearContext();
        daoChangController.ClearContext();
        YungongJuqiController.ClearContext();
    }

    /// <summary>
    /// Shows or hides a direct child named NewEventTag under the given item; an item without such a
    /// child is skipped without error.
    /// </summary>
    private void ActiveNewEventTag(Transform transform, bool isActive)
    {
        Transform newEventTag = transform.Find("NewEventTag");
        if (newEventTag != null)
        {
            newEventTag.gameObject.SetActive(isActive);
        }
    }


    /// <summary>
    /// First step of a rebuild: clears the layout queue and the selection, blanks the description
    /// and hides all nine groups, so only the groups re-added by the Add methods become visible
    /// again.
    /// </summary>
    public void ReloadItems()
    {
        subControllerList.Clear();
        // The previous item is set back to its unselected look before the reference is dropped;
        // otherwise it would keep showing as selected after the rebuild.
        if (currentSelectedItem != null)
        {
            currentSelectedItem.SetSelectedState(false);
            currentSelectedItem = null;
        }

        this.SetDescribeInfo(string.Empty);

        chuangWangBaoZangController.gameObject.SetActive(false);
        jieBiaoController.gameObject.SetActive(false);
        normalJuXianZhuangController.gameObject.SetActive(false);
        specialJuXianZhuangController.gameObject.SetActive(false);
        moJiaoRuQinController.gameObject.SetActive(false);
        adventureController.gameObject.SetActive(false);
        SFExpressageController.gameObject.SetActive(false);
        daoChangController.gameObject.SetActive(false);
        YungongJuqiController.gameObject.SetActive(false);
    }

    /// <summary>
    /// The assignment is deferred through ExcuteNextUpdate with argument 2 rather than made
    /// immediately.
    /// </summary>
    public void SetScrollBarPosition(float pos)
    {
        ExcuteNextUpdate(()=> {     
            eventListScrollBar.value = pos;
        },2);
    }

    /// <summary>
    /// A null or empty name only resets the bar to 0. Otherwise the name picks one movement field;
    /// for example, SelectKongFuRob picks scrollViewMovementForKongfuRob. An unrecognised name
    /// leaves the movement at 0, which gives the same result as a plain reset.
    /// </summary>
    public void SetScrollViewForPveEventItem(string pveEventName)
    {
        if(string.IsNullOrEmpty(pveEventName))
        {
          ExcuteNextUpdate(()=> {
                eventListScrollBar.value = 0.0f;
          },2);
        }else
        {
            int movement = 0;
              switch(pveEventName)
              {
              case "SelectJuXianZhuang":
                movement = scrollViewMovementForJuXianZhuang;
                  break;
              case "SelectKongFuRob":
                movement = scrollViewMovementForKongfuRob;
                  break;
              case "SelectAdventure":
                movement = scrollViewMovementForAdventure;
                  break;
              case "SelectChuangWang":
                movement = scrollViewMovementForChuangWang;
                  break;
              case "SelectSFExpress":
                movement = scrollViewMovementForSFExpress;
                  break;
              case "SelectDaoChang":
                movement = scrollViewMovementForDaoChang;
                  break;
              case "SelectYungongJuqi":
                movement = scrollViewMovementForYungongjuqi;
                  break;
              case "SelectJiZhanWuJue":
                movement = scrollViewMovementForJiZhangWuJue;
                  break;

                default:
                 break;
              }

         // The bar is set to 0 first so MoveRelative always starts from the same scroll position,
         // which makes each movement value an offset from the start of the list.
         ExcuteNextUpdate(()=> {
             eventListScrollBar.value = 0.0f;
        this.eventListScrollView.MoveRelative(new Vector3(movement, 0, 0));
         },2);
        }
    }


    /// <summary>
    /// Each Add method follows the same steps: show the group, set its function type and lock
    /// state, show its NewEventTag when the player context reports a new tag, and queue it for
    /// FinishAddAction.
    /// </summary>
    public void AddChuanWangBaoZangItem(bool isLocked)
    {
            this.chuangWangBaoZangController.gameObject.SetActive(true);
            this.chuangWangBaoZangController.PVEEventType = UIFunctionType.UITYPE_CHUANGWANG_BAOZANG;
            this.chuangWangBaoZangController.SetItemLockState(isLocked);
            
            this.ActiveNewEventTag(chuangWangBaoZangController.transform, GameClient.instance.playerContext.HasNewTag_ChuangWangBaoZang());

            this.subControllerList.Add(chuangWangBaoZangController);
    }

    public void AddJieBiaoItem(bool isLocked)
    {
            this.jieBiaoController.gameObject.SetActive(true);
            this.jieBiaoController.PVEEventType = UIFunctionType.UITYPE_JIEBIAO;
            this.jieBiaoController.SetItemLockState(isLocked);

            this.ActiveNewEventTag(jieBiaoController.transform, GameClient.instance.playerContext.HasNewTag_JieBiao());

            this.subControllerList.Add(jieBiaoController);
    }

    /// <summary>
    /// Shares UITYPE_INVASION and the JuXianZhuang new tag with the special variant; IsSpecial is
    /// what tells the two apart. A null remainTime skips SetRemainTime and leaves whatever the item
    /// showed before.
    /// </summary>
    public void AddJuXianZhuangItem(bool isLocked, string remainTime)
    {
            this.normalJuXianZhuangController.gameObject.SetActive(true);
            this.normalJuXianZhuangController.PVEEventType = UIFunctionType.UITYPE_INVASION;
            this.normalJuXianZhuangController.SetItemLockState(isLocked);
            this.normalJuXianZhuangController.IsSpecial = false;
            if(remainTime!=null)
               this.normalJuXianZhuangController.SetRemainTime(remainTime);

            this.ActiveNewEventTag(normalJuXianZhuangController.transform, GameClient.instance.playerContext.HasNewTag_JuXianZhuang());

            this.subControllerList.Add(normalJuXianZhuangController);
    }

    public void AddJuXianZhuangSpecialItem(bool isLocked, string remainTime)
    {
            this.specialJuXianZhuangController.gameObject.SetActive(true);
            this.specialJuXianZhuangController.PVEEventType = UIFunctionType.UITYPE_INVASION;
            this.specialJuXianZhuangController.SetItemLockState(isLocked);
            this.specialJuXianZhuangController.IsSpecial = true;
            if(remainTime != null)
               this.specialJuXianZhuangController.SetRemainTime(remainTime);

            this.ActiveNewEventTag(specialJuXianZhuangController.transform, GameClient.instance.playerContext.HasNewTag_JuXianZhuang());

            this.subControllerList.Add(specialJuXianZhuangController);
    }

    public void AddMoJiaoRuQinItem(bool isLocked)
    {
        this.moJiaoRuQinController.gameObject.SetActive(true);
        this.moJiaoRuQinController.PVEEventType = UIFunctionType.UITYPE_DEMON;
        this.moJiaoRuQinController.SetItemLockState(isLocked);

        this.ActiveNewEventTag(moJiaoRuQinController.transform, GameClient.instance.playerContext.HasNewTag_MoJiaoRuQin());

        this.subControllerList.Add(moJiaoRuQinController);
    }

    public void AddAdventureItem(bool isLocked)
    {
            this.adventureController.gameObject.SetActive(true);
            this.adventureController.PVEEventType = UIFunctionType.UITYPE_ADVENTURE;
            this.adventureController.SetItemLockState(isLocked);

            this.ActiveNewEventTag(adventureController.transform, GameClient.instance.playerContext.HasNewTag_Adventure());

            this.subControllerList.Add(adventureController);
    }

    public void AddSFExpressageItem(bool isLocked)
    {
            this.SFExpressageController.gameObject.SetActive(true);
            this.SFExpressageController.PVEEventType = UIFunctionType.UITYPE_SFEXPRESSAGE;
            this.SFExpressageController.SetItemLockState(isLocked);

            this.ActiveNewEventTag(SFExpressageController.transform, GameClient.instance.playerContext.HasNewTag_SFExpressage());

            this.subControllerList.Add(SFExpressageController);
    }

    public void AddDaoChangItem(bool isLocked)
    {
        // When the player context reports a client lock, the group stays hidden, yet it still gets
        // its type and lock state and is still added to subControllerList, so FinishAddAction
        // still positions it.
        if (GameClient.instance.playerContext.IsClientLock_DaoChang())
        {
            this.daoChangController.gameObject.SetActive(false);
        }
        else
        {
            this.daoChangController.gameObject.SetActive(true);
        }
        this.daoChangController.PVEEventType = UIFunctionType.UIYTPE_DAOCHANG;
        this.daoChangController.SetItemLockState(isLocked);
        this.ActiveNewEventTag(daoChangController.transform, GameClient.instance.playerContext.HasNewTag_DaoChangActivity());

        this.subControllerList.Add(daoChangController);
    }

    public void AddYungongJuqiItem(bool isLocked)
    {
        // Same client-lock handling as AddDaoChangItem: the group is hidden but still configured
        // and queued.
        if (GameClient.instance.playerContext.IsClientLock_YungongJuqi())
        {
            this.YungongJuqiController.gameObject.SetActive(false);
        }
        else
        {
            this.YungongJuqiController.gameObject.SetActive(true);
        }
        this.YungongJuqiController.PVEEventType = UIFunctionType.UITYPE_YUNGONGJUQI;
        this.YungongJuqiController.SetItemLockState(isLocked);
        this.ActiveNewEventTag(YungongJuqiController.transform, GameClient.instance.playerContext.HasNewTag_YungongJuqi());
        this.subControllerList.Add(YungongJuqiController);
    }

    /// <summary>
    /// Items are treated as centred on their position: each step adds half of the previous item's
    /// width, the gap and half of the next item's width. With initItemPosX 0, distance 10 and
    /// widths 100 then 80, the first centre is 0 and startX becomes 50. The second centre is 50 +
    /// 10 + 40 = 100, and startX ends at 140. Halving uses integer division, so an odd width drops
    /// half a unit.
    /// </summary>
    public void FinishAddAction()
    {
        int startX = initItemPosX;
        for (int i = 0;i < subControllerList.Count;i++)
        {

            if (i == 0)
            {
                subControllerList[i].gameObject.transform.localPosition = new Vector3(startX, initItemPosY);
                startX = startX + subControllerList[i].GetItemWidth() / 2;
            }
            else
            {
                startX = startX + distance + subControllerList[i].GetItemWidth() / 2;

                subControllerList[i].gameObject.transform.localPosition = new Vector3(startX, initItemPosY);

                startX = startX + subControllerList[i].GetItemWidth() / 2;
            }

            // Scale is reset to one for every item, whatever scale it had before.
            subControllerList[i].gameObject.transform.localScale = Vector3.one;
        }
        // The panel is refreshed once all positions have changed; then passing null to
        // SetScrollViewForPveEventItem resets the scroll bar to 0.
        eventListScrollView.transform.GetComponent<UIPanel>().Refresh();
        SetScrollViewForPveEventItem(null);
    }

    /// <summary>
    /// Unselects the previous item before selecting the new one; passing the item that is already
    /// selected unselects it and then reselects it. The shared arrow effect then moves to the new
    /// item.
    /// </summary>
    public void SetCurrentSelectedItem(PVEEventItemController item)
    {
        if (currentSelectedItem != null)
        {
            currentSelectedItem.SetSelectedState(false);
        }
        item.SetSelectedState(true);
        currentSelectedItem = item;
        this.SetArrowEffect(item);
    }

    public void SetDescribeInfo(string info)
    {
        describeLabel.text = info;
    }

    /// <summary>
    /// The callback is not invoked here; it is passed to the item together with the start of its
    /// select effect.
    /// </summary>
    public void DoEventOnEventItemClick(PVEEventItemController item,Action onClick)
    {
        item.StartItemSelectEffect(onClick);
    }

    /// <summary>
    /// The shared arrow is deactivated before it is given to the item, so it is inactive when the
    /// item receives it; whether it is shown again is up to the item.
    /// </summary>
    private void SetArrowEffect(PVEEventItemController item)
    {
        ArrowEffect.SetActive(false);
        item.SetArrowGameObject(ArrowEffect);
    }

    #region UIEvent

    /// <summary>
    /// The null check makes a click with no subscriber do nothing instead of throwing.
    /// </summary>
    private void OnMainUIButtonClick(GameObject go)
    {
        if (this.eventOnMainUIButtonClick != null)
        {
            this.eventOnMainUIButtonClick();
        }
    }

    private void OnEnterButtonClick(GameObject go)
    {
        if (this.eventOnEnterButtonClick != null)
        {
            this.eventOnEnterButtonClick();
        }
    }

    #endregion


}
