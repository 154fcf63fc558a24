/*
 * Wraps three request and acknowledgement exchanges with the player context as network transaction
 * tasks. Each task subscribes to one acknowledgement event during network registration and sends
 * its request when networking starts. When the matching acknowledgement arrives, the task marks
 * itself successful and stops. Unsubscription mirrors subscription in reverse order. Only the
 * content-selection task takes an input, the index it sends, and keeps the reply's result code.
 */
using Quaterex.ProjectM.Core;
using Quaterex.ProjectM.Protocol;

namespace Quaterex.ProjectM.Tasks
{
    internal class YungongJuqiSelectContentReqNetTask : NetworkTransactionTask
    {
        /// <summary>
        /// Stores the index that StartNetWorking later sends; the base arguments match those of the
        /// other two tasks here.
        /// </summary>
        public YungongJuqiSelectContentReqNetTask(int idx)
            : base(typeof(YungongJuqiSelectContentReqNetTask).Name, 0, 10f, true, null)
        {
            ContentIndex = idx;
        }

        protected override void RegisterNetworkEvent()
        {
            base.RegisterNetworkEvent();
            // The handler is attached after base registration, and UnregisterNetworkEvent detaches
            // it before base teardown, so setup and teardown run in mirrored order.
            GameClient.instance.playerContext.EventOnYungongJuqiSelectContentAck += OnYungongJuqiSelectContentAck;
        }

        protected override void UnregisterNetworkEvent()
        {
            GameClient.instance.playerContext.EventOnYungongJuqiSelectContentAck -= OnYungongJuqiSelectContentAck;
            base.UnregisterNetworkEvent();
        }

        protected override void StartNetWorking()
        {
            base.StartNetWorking();
            GameClient.instance.playerContext.OnYungongJuqiSelectContentReq(ContentIndex);
        }

        /// <summary>
        /// Any acknowledgement raised on this event while subscribed completes the task. Result is
        /// copied before Stop so callers can read it once the task has finished.
        /// </summary>
        private void OnYungongJuqiSelectContentAck(YungongJuqiSelectContentAck msg)
        {
            Result = msg.Result;
            isSuccess = true;
            Stop();
        }

        /// <summary>
        /// Holds the result code from the acknowledgement; it stays 0 until one arrives.
        /// </summary>
        public int Result { get; private set; }

        public int ContentIndex { get; private set; }
    }

    internal class YungongJuqiRefreshContentReqNetTask : NetworkTransactionTask
    {
        public YungongJuqiRefreshContentReqNetTask()
            : base(typeof(YungongJuqiRefreshContentReqNetTask).Name, 0, 10f, true, null)
        { }

        protected override void RegisterNetworkEvent()
        {
            base.RegisterNetworkEvent();
            GameClient.instance.playerContext.EventOnYungongJuqiContentRefreshAck += OnYungongJuqiContentRefreshAck;
        }

        protected override void UnregisterNetworkEvent()
        {
            GameClient.instance.playerContext.EventOnYungongJuqiContentRefreshAck -= OnYungongJuqiContentRefreshAck;
            base.UnregisterNetworkEvent();
        }

        protected override void StartNetWorking()
        {
            base.StartNetWorking();
            GameClient.instance.playerContext.OnYungongJuqiContentRefreshReq();
        }

        /// <summary>
        /// The message content is ignored, and arrival alone marks success.
        /// </summary>
        private void OnYungongJuqiContentRefreshAck(YungongJuqiContentRefreshAck msg)
        {
            isSuccess = true;
            Stop();
        }
    }

    internal class YungongJuqiActiveCountPurchaseReqNetTask : NetworkTransactionTask
    {
        public YungongJuqiActiveCountPurchaseReqNetTask()
            : base(typeof(YungongJuqiActiveCountPurchaseReqNetTask).Name, 0, 10f, true, null)
        { }

        protected override void RegisterNetworkEvent()
        {
            base.RegisterNetworkEvent();
            GameClient.instance.playerContext.EventOnYungongJuqiActiveCountPurchaseAck += OnYungongJuqiActiveCountPurchaseAck;
        }

        protected override void UnregisterNetworkEvent()
        {
            GameClient.instance.playerContext.EventOnYungongJuqiActiveCountPurchaseAck -= OnYungongJuqiActiveCountPurchaseAck;
            base.UnregisterNetworkEvent();
        }

        protected override void StartNetWorking()
        {
            base.StartNetWorking();
            GameClient.instance.playerContext.OnYungongJuqiActiveCountPurchaseReq();
        }

        /// <summary>
        /// As with the refresh task, only the arrival of the acknowledgement matters, not its
        /// fields.
        /// </summary>
        private void OnYungongJuqiActiveCountPurchaseAck(YungongJuqiActiveCountPurchaseAck msg)
        {
            isSuccess = true;
            Stop();
        }
    }
}
