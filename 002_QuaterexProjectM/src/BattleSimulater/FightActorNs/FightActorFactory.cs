/*
 * Builds fight actors and runs OnCreate on each one before returning it, so callers always get an
 * initialized actor. Card actors take their concrete class from the battle's runtime type. Monster
 * actors take their wave placement, boss flag and optional AI override from the wave config entry.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    public static class FightActorFactory
    {
        //卡牌角色对象
        public static CardFightActor CreateCardFightActor(ushort actorId, int teamId, BattleBase battle, CardInfo cardInfo) 
        {
            //根据战斗类型区分生成的对象
            if (battle.GetType() == typeof(PveBattle) || battle.GetType().IsSubclassOf(typeof(PveBattle)))
            {
                // A PveBattle or any subclass of it gets a plain CardFightActor; the exact-type
                // test and IsSubclassOf together accept the class itself and its descendants.
                CardFightActor actor = new CardFightActor(actorId, teamId, battle, cardInfo);
                actor.OnCreate();
                return actor;
            }
            if (battle.GetType() == typeof(PvpBattle) || battle.GetType().IsSubclassOf(typeof(PvpBattle)))
            {
                // Pvp battles get the PvpCardFightActor subclass, which is returned through the
                // CardFightActor return type.
                CardFightActor actor = new PvpCardFightActor(actorId, teamId, battle, cardInfo);
                actor.OnCreate();
                return actor;
            }
            // A battle that derives from neither PveBattle nor PvpBattle gets no actor.
            return null;
        }

        //怪物角色对象
        public static MonsterFightActor CreateMonsterFightActor(ushort actorId, int teamId, BattleBase battle, ConfMonsterInfo confMonsterInfo, ConfBattleWaveMonsterInfo confWaveMonsterInfo, int level)
        {
            // IsBoss is an integer in config, and any nonzero value marks a boss. SpecialAIId is
            // passed on so the constructor can use it in place of the monster's default AI.
            MonsterFightActor actor = new MonsterFightActor(actorId, teamId, battle, confMonsterInfo, level, confWaveMonsterInfo.StartLine, confWaveMonsterInfo.WaveMonsterInfoId, confWaveMonsterInfo.IsBoss != 0, confWaveMonsterInfo.SpecialAIId);
            actor.OnCreate();
            return actor;
        }
    }
}
