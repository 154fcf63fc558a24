/*
 * Puts a player's card into battle by filling FightActor's abstract parts from the card's config.
 * The constructor loads the avatar row, which then gives the collision radii and, on first use,
 * the animation name. Skill ids and base stats come from the card row and its profession row.
 * Stats are read on every call rather than stored, and the battle makes the AI when OnCreate asks
 * for it.
 */
using System.Collections.Generic;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    /// <summary>
    /// A player's card in battle: HP from CardInfo.HPMax, attack and defence from its card row, the
    /// other starting stats from its profession row; its AI comes from the battle.
    /// </summary>
    public class CardFightActor : FightActor
    {
        protected CardInfo m_cardInfo;
        private ConfAvatarInfo m_confAvatarInfo;
        private string m_animationName;

        public CardFightActor(ushort actorId, int teamId, BattleBase battle, CardInfo cardInfo)
            : base(actorId, teamId, battle)
        {
            m_cardInfo = cardInfo;
            // An avatar id with no row throws here, so later reads of m_confAvatarInfo never see
            // null.
            m_confAvatarInfo = LogicDataHelper.ConfigDataLoader.GetAvatarInfo(cardInfo.ConfCardInfo.AvatarInfoId);
            if (m_confAvatarInfo == null)
            {
                throw new InvalidConfIdException("Invalid AvatarInfoId", cardInfo.ConfCardInfo.AvatarInfoId);
            }
        }

        public CardInfo CardInfo { get { return m_cardInfo; } }

        protected override FightActorAIBase CreateAI()
        {
            // Called from OnCreate only when no AI was set, so the battle chooses the card AI.
            return m_battle.CreateCardFightActorAI(this);
        }

        public override int GetNormalActiveSkillId() { return m_cardInfo.ConfCardInfo.NormalActiveSkillId; }
        protected override int GetMeleeActiveSkillId4Shooter() { return m_cardInfo.ConfCardInfo.MeleeActiveSkillId4Shooter; }
        protected override int GetActiveSkillId() { return m_cardInfo.ConfCardInfo.ActiveSkillId; }

        protected override List<int> GetActivedPassiveSkillIdList()
        {
            // Returns a new int list on each call, so the caller may change it without touching
            // the config.
            return m_cardInfo.ConfCardInfo.PassiveSkillIds.ConvertAll(id => (int)id);
        }

        protected override int CalcPropertiesFromConf(PropertiesId propertiesId)
        {
            // These are base values before bufs; GetPropertiesById adds the buf changes on top.
            var profession = m_cardInfo.ConfCardProfessionInfo;
            switch (propertiesId)
            {
                case PropertiesId.PropertiesId_HP:
                    return m_cardInfo.HPMax;
                case PropertiesId.PropertiesId_Attack:
                    return m_cardInfo.ConfCardInfo.InitPropertiesAttack;
                case PropertiesId.PropertiesId_Defend:
                    return m_cardInfo.ConfCardInfo.InitPropertiesDefend;
                case PropertiesId.PropertiesId_CriticalRate:
                    return profession.InitPropertiesCriticalRate;
                case PropertiesId.PropertiesId_MoveSpeedMultiInit:
                    return profession.InitPropertiesMoveSpeedMulti;
                case PropertiesId.PropertiesId_MoveAnimationSpeedMultiInit:
                    return profession.InitPropertiesMoveAnimationSpeedMulti;
            }
            // Any other property, such as AttackSpeedMulti, has no config base here, so its value
            // is just the sum of the buf changes; e.g. bufs of +1000 and -300 give 700.
            return 0;
        }

        protected override int CalcNormalAttackCD()
        {
            var initCD = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_InitNormalAttackCD).Value;
            // Combines the configurable starting CD, the profession's attack speed multiplier and
            // the buffed AttackSpeedMulti; each call recomputes, so a speed buf affects the next
            // cooldown.
            return Formula.CalcNormalAttackCD(initCD, m_cardInfo.ConfCardProfessionInfo.InitAttackSpeedMulti, GetPropertiesById(PropertiesId.PropertiesId_AttackSpeedMulti));
        }

        protected override int CalcNormalHealCD()
        {
            var initCD = LogicDataHelper.ConfigDataLoader.GetConfigableConst(ConfigableConstId.ConfigableConstId_InitNormalHealCD).Value;
            return Formula.CalcNormalHealCD(initCD, m_cardInfo.ConfCardProfessionInfo.InitHealSpeedMulti, GetPropertiesById(PropertiesId.PropertiesId_AttackSpeedMulti));
        }

        public override string Name { get { return m_cardInfo.ConfCardInfo.CharacterName; } }

        public override ProfessionType ProfessionType { get { return m_cardInfo.ConfCardInfo.ProfessionType; } }

        public override string AnimationName
        {
            get
            {
                // Looked up once and cached. If the animation row is missing, the field stays
                // null, so each call looks again and returns null.
                if (m_animationName == null)
                {
                    var animationInfo = LogicDataHelper.ConfigDataLoader.GetCommonAnimationInfo(m_confAvatarInfo.CommonAnimationId);
                    if (animationInfo != null)
                    {
                        m_animationName = animationInfo.CommonAnimationName;
                    }
                }
                return m_animationName;
            }
        }

        /// <summary>
        /// Radius that IsInRangOfMeleeAttack adds to the target's, taken from the avatar row.
        /// </summary>
        public override int CollisionRadius { get { return m_confAvatarInfo.CollisionRadius; } }

        public override int SelectCollisionRadius { get { return m_confAvatarInfo.SelectedCollisionRadius; } }
    }
}
