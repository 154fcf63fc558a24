/*
 * Plain data record for one scripted step of a guided PvE battle: when it applies (wave and time
 * in wave), its Type, and the ids and player input commands for that step.
 */
using System;
using Quaterex.ProjectM.LogicData;
using Quaterex.ProjectM.Config;
using Quaterex.ProjectM.BattleSimulater.FightActorNs;
using Quaterex.ProjectM.BattleSimulater.Buf;

namespace Quaterex.ProjectM.BattleSimulater
{
    public class UserGuidePveBattleScriptItem
    {
        public enum Type
        {
            StartXiaoman,
            UserGuide,
            CastSkillUserGuide,
            ExchangeLocationUserGuide,
        }

        public Int32 waveIndex;
        public Int32 timeInWave;

        //执行
        public Type type;

        public Int32 xiaomanId;

        public Int32 pveUserGuideId;

        public Int32 pveUserGuideCardId;
        public Int32 pveUserGuideDestMonsterId;

        public Int32 pveUserGuideDestCardId;

        public PlayerInputCmd pveUserGuideInput;
        public PlayerInputCmd pveUserGuideDestCardInput;
    }
}
