/*
 * Displays one selectable path entry, showing the path's event category icon and road terrain, and
 * reports clicks on its incident and path buttons as events that carry this item's Index. Awake
 * wires both buttons to private handlers, which raise the matching event with Index. The owner
 * should therefore set Index and call the two Init methods before clicks can be routed.
 * ClearContext drops both subscribers. Each SetPath method turns on at most one object in its
 * group.
 */
using System;
using Quaterex.ProjectM.Config;
using UnityEngine;

public class AdventureUIIncidentSubSelectingPathRootItemController : UIControllerBase
{
    [AutoBind] public UIButton IncidentButton;
    [AutoBind] public UIButton PathButton;
    [AutoBind] public GameObject TreasureIcon;
    [AutoBind] public GameObject FightingIcon;
    [AutoBind] public GameObject SurpriseIcon;
    [AutoBind] public GameObject Highway;
    [AutoBind] public GameObject FootPath;
    [AutoBind] public GameObject Desert;
    [AutoBind] public GameObject Hell;
    
    [HideInInspector] public event Action<Int32>  eventOnIncidentInfoButtonClick;
    [HideInInspector] public event Action<Int32>  eventOnPathButtonClick;

    private void Awake()
    {
         // These listeners are attached once in Awake, and ClearContext does not remove them, so a
         // reused item stays wired to its buttons and only its event subscribers change.
         UIEventListener.Get(IncidentButton.gameObject).onClick += OnSelectingPathItemIncidentButtonClick;
         UIEventListener.Get(PathButton.gameObject).onClick += OnSelectingPathItemPathButtonClick;
    }

    public override void ClearContext()
    {
        eventOnIncidentInfoButtonClick = null;
        eventOnPathButtonClick         = null;
    }

    public void InitIncidentInfoButtonClickEvent(Action<Int32> action)
    {
        // Clearing first makes this a replace rather than an add, so re-initialising a reused item
        // leaves exactly one handler instead of firing an earlier one as well.
        eventOnIncidentInfoButtonClick = null;
        eventOnIncidentInfoButtonClick += action;
    }

    public void InitPathButtonClickEvent(Action<Int32> action)
    {
        eventOnPathButtonClick = null;
        eventOnPathButtonClick += action;
    }
    
    public void SetPathEventType(AdventrueEventType type)
    {
        // Each category maps to one icon: Materials or either gold type shows TreasureIcon,
        // Monster shows FightingIcon, and Boss shows SurpriseIcon. Any type not listed hides all
        // three icons.
        switch (type)
        {
            case AdventrueEventType.Materials:
            case AdventrueEventType.CommonGold:
            case AdventrueEventType.RareGold:
                TreasureIcon.SetActive(true);
                FightingIcon.SetActive(false);
                SurpriseIcon.SetActive(false);
                break;
            case AdventrueEventType.Monster:
                TreasureIcon.SetActive(false);
                FightingIcon.SetActive(true);
                SurpriseIcon.SetActive(false);
                break;
            case AdventrueEventType.Coin:
            case AdventrueEventType.Boss:
            case AdventrueEventType.Goddess:
            case AdventrueEventType.Assassination:
            case AdventrueEventType.PardonTest:
                TreasureIcon.SetActive(false);
                FightingIcon.SetActive(false);
                SurpriseIcon.SetActive(true);
                break;
            default:
                TreasureIcon.SetActive(false);
                FightingIcon.SetActive(false);
                SurpriseIcon.SetActive(false);
                break;
        }
    }
    
    public void SetPathRoadType(AdventrueRoadType type)
    {
        // The four terrain objects are mutually exclusive, and any road type not listed here hides
        // all of them.
        switch (type)
        {
            case AdventrueRoadType.Highway:
                Highway.SetActive(true);
                FootPath.SetActive(false);
                Desert.SetActive(false);
                Hell.SetActive(false);
                break;
            case AdventrueRoadType.FootPath:
                Highway.SetActive(false);
                FootPath.SetActive(true);
                Desert.SetActive(false);
                Hell.SetActive(false);
                break;
            case AdventrueRoadType.Desert:
                Highway.SetActive(false);
                FootPath.SetActive(false);
                Desert.SetActive(true);
                Hell.SetActive(false);
                break;
            case AdventrueRoadType.Hell:
                Highway.SetActive(false);
                FootPath.SetActive(false);
                Desert.SetActive(false);
                Hell.SetActive(true);
                break;
            default:
                Highway.SetActive(false);
                FootPath.SetActive(false);
                Desert.SetActive(false);
                Hell.SetActive(false);
                break;
        }
    }

    private void OnSelectingPathItemIncidentButtonClick(GameObject go)
    {
        // With no subscriber the click is ignored. The clicked GameObject is discarded, and the
        // receiver learns which entry was clicked only from Index.
        eventOnIncidentInfoButtonClick?.Invoke(Index);
    }

    private void OnSelectingPathItemPathButtonClick(GameObject go)
    {
        eventOnPathButtonClick?.Invoke(Index);
    }
    
    /// <summary>
    /// Index defaults to 0, so an item whose Index was never assigned reports 0 on both buttons.
    /// </summary>
    public int Index { get; set; }
}
