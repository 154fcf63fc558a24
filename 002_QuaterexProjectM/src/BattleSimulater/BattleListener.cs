/*
 * Callbacks a battle makes to whatever shows or records it. There is a base set for every battle,
 * plus separate PvP and PvE extensions for skill balls, monster waves and the random ball.
 */
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;

namespace Quaterex.ProjectM.BattleSimulater
{
    /// <summary>
    /// Battle events for a view or a recorder; the battle logs and skips most exceptions a listener throws.
    /// </summary>
    public interface IBattleListener
    {
        void OnBattleStart();
        void OnBattleEnd();
        void OnFightActorSubstitute(FightActor deadActor, FightActor substituteActor);
        /// <summary>
        /// Raised last in FightActor.OnLeaveBattle, after the actor's grid and reservations are
        /// released and its cast and processes are cancelled; an exception from it is caught and
        /// logged.
        /// </summary>
        void OnFightActorLeave(FightActor actor);
    }

    public interface IPvpBattleListener : IBattleListener
    {
        void OnPvpFightStart();
        void OnPvpFightActorTakeSkillBallPreNtf(FightActor actor);
        void OnPvpFightActorTakeSkillBall(bool isAdded, FightActor actor);
        void OnBufAddSkillBallOnKill(ProfessionType professionType, bool isAdded, FightActor actor);
        void OnPvpDecreaseSkillBall(FightActor actor, int cost);
    }

    public interface IPveBattleListener : IBattleListener
    {
        void OnPveMonsterPreEnterBattle(int startLine);
        void OnWaveEndDropItem(MonsterFightActor actor, bool isBoss);
        void OnRandomBallStart();
        void OnRandomBallChangeColor(ProfessionType color);
        void OnRandomBallEnd(ProfessionType color, bool isSkillBallFull);
        void OnRandomBallDisappear();
    }
}
