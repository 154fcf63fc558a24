using System;

namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// Battle formulas. Rates and multipliers are in ten-thousandths (10000 = 100%); integer maths only.
    /// </summary>
    public static class Formula
    {
        /// <summary>CD scaled by the total attack speed (init + addon), never below a tenth of speed.</summary>
        public static int CalcNormalAttackCD(int initCD, int initSpeedMul, int addonSpeedMul)
        {
            int speedMul = Math.Max(initSpeedMul + addonSpeedMul, 1000);
            return (int)((long)initCD * 10000 / speedMul);
        }

        public static int CalcNormalHealCD(int initCD, int initSpeedMul, int addonSpeedMul)
        {
            return CalcNormalAttackCD(initCD, initSpeedMul, addonSpeedMul);
        }

        public static int CalcHitRate(int propertiesHitAdd, int targetDodgeAdd)
        {
            return 10000 + propertiesHitAdd - targetDodgeAdd;
        }

        /// <summary>
        /// (attack * skillPower - defend, at least a tenth of the attack) raised by the attacker's
        /// damage multipliers and add, by the critical multiplier on a critical hit, then by the
        /// defender's received multipliers and add; at least 1.
        /// </summary>
        public static int CalcDamage(int attackFinal, int damageAdd, int damageMulti, int damageMultiOnActiveSkill,
            int criticalDamageMulti, int initCriticalDamageMulti, bool isActiveSkill, bool isCritical, int skillPower,
            int defendFinal, int damageRecvMulti, int damageRecvMultiOnActiveSkill, int damageRecvAdd)
        {
            long attack = (long)attackFinal * skillPower / 10000;
            long damage = Math.Max(attack - defendFinal, attack / 10);
            damage = damage * (10000 + damageMulti + (isActiveSkill ? damageMultiOnActiveSkill : 0)) / 10000 + damageAdd;
            if (isCritical)
            {
                damage = damage * (initCriticalDamageMulti + criticalDamageMulti) / 10000;
            }
            damage = damage * Math.Max(10000 + damageRecvMulti + (isActiveSkill ? damageRecvMultiOnActiveSkill : 0), 0) / 10000 + damageRecvAdd;
            return (int)Math.Max(damage, 1);
        }

        /// <summary>Heal from the healer's attack and the skill power.</summary>
        public static int CalcHeal(int attackFinal, int skillPower)
        {
            return (int)Math.Max((long)attackFinal * skillPower / 10000, 1);
        }
    }
}
