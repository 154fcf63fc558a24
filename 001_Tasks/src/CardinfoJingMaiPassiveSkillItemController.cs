using UnityEngine;
using Quaterex.ProjectM.Core;

/// <summary>
/// One passive skill in the meridian property-add list: icon, name and description.
/// </summary>
public class CardinfoJingMaiPassiveSkillItemController : UIControllerBase
{
    [AutoBind]
    public UISprite SkillIconSprite;
    [AutoBind]
    public UILabel SkillNameLabel;
    [AutoBind]
    public UILabel SkillInfoLabel;

    public void SetPassiveSkillInfo(SpriteInfo skillIcon, string skillName, string skillInfo)
    {
        SkillIconSprite.atlas = skillIcon.atlas;
        SkillIconSprite.spriteName = skillIcon.spriteName;
        SkillNameLabel.text = skillName;
        SkillInfoLabel.text = skillInfo;
    }
}
