/*
 * Maps an AI config id to an AI object bound to a given actor. The id is looked up through the
 * config loader, and a missing entry throws. The entry's AIType then picks the class: monster and
 * card AIs are nested in FightActor, and Pvp card AIs are nested in PvpCardFightActor. Each AI is
 * built from the actor and the same config entry.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.LogicData;

namespace Quaterex.ProjectM.BattleSimulater.FightActorNs
{
    //根据配置创建AI
    static class FightActorAIFactory
    {
        internal static FightActor.FightActorAIBase CreateAI(FightActor actor,int aiId)
        {
            var aiInfo = LogicDataHelper.ConfigDataLoader.GetAIInfo(aiId);
            // A missing config entry is treated as a data error and raised as
            // InvalidConfIdException with the offending id, so an unknown id never reaches the
            // switch.
            if (aiInfo == null)
            {
                throw new InvalidConfIdException(@"invalid aiId", aiId);
            }

            // Only the ten AIType values listed here are mapped; each case passes the actor and
            // its config entry straight to that AI's constructor.
            switch (aiInfo.AIType)
            {
                case FightActorAIType.FightActorAIType_MonsterForward:
                    return new FightActor.FightActorAIMonserForward(actor, aiInfo);
                case FightActorAIType.FightActorAIType_MonsterShooter:
                    return new FightActor.FightActorAIMonserShooter(actor, aiInfo);
                case FightActorAIType.FightActorAIType_MonsterHealer:
                    return new FightActor.FightActorAIMonserHealer(actor, aiInfo);
                case FightActorAIType.FightActorAIType_CardDefault:
                    return new FightActor.FightActorAICardDefault(actor, aiInfo);
                case FightActorAIType.FightActorAIType_CardShooter:
                    return new FightActor.FightActorAICardShooter(actor, aiInfo);
                case FightActorAIType.FightActorAIType_CardHealer:
                    return new FightActor.FightActorAICardHealer(actor, aiInfo);
                case FightActorAIType.FightActorAIType_PvpCardAttacker:
                    return new PvpCardFightActor.PvpFightActorAICardAttacker(actor, aiInfo);
                case FightActorAIType.FightActorAIType_PvpCardDefender:
                    return new PvpCardFightActor.PvpFightActorAICardDefender(actor, aiInfo);
                case FightActorAIType.FightActorAIType_PvpCardHealer:
                    return new PvpCardFightActor.PvpFightActorAICardHealer(actor, aiInfo);
                case FightActorAIType.FightActorAIType_PvpCardShooter:
                    return new PvpCardFightActor.PvpFightActorAICardShooter(actor, aiInfo);
            }
            // Any AIType not listed in the switch falls through to here, and the method returns
            // null instead of throwing.
            return null;
        }
    }
}
