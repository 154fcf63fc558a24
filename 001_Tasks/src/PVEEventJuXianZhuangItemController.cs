using UnityEngine;

/// <summary>
/// The JuXianZhuang entry, normal or special, with the time left of the event.
/// </summary>
public class PVEEventJuXianZhuangItemController : PVEEventItemController
{
    [AutoBind("RemainTimeLabel")]
    public UILabel remainTimeLabel;
    [AutoBind("SpecialSprite")]
    public GameObject specialSprite;

    public bool IsSpecial
    {
        set { specialSprite.SetActive(value); }
    }

    public void SetRemainTime(string remainTime)
    {
        remainTimeLabel.text = remainTime;
    }
}
