// Stand-in for Unity IAP (UnityEngine.Purchasing): how the stand-in store answers; unpaid unless a test's own call says otherwise.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class PurchaseStore
    {
        internal class PaidAnswer
        {
            internal string TransactionId;
            internal string Receipt;
        }

        static readonly Queue<PaidAnswer> s_PaidAnswers = new Queue<PaidAnswer>();

        // For tests only: the next purchase is answered as paid with this transaction and receipt, which
        // the game's receipt validation still checks. Without this call every purchase fails unpaid.
        public static void AnswerNextPurchasePaid(string transactionId, string receipt)
        {
            s_PaidAnswers.Enqueue(new PaidAnswer { TransactionId = transactionId, Receipt = receipt });
        }

        internal static PaidAnswer TakePaidAnswer()
        {
            return s_PaidAnswers.Count > 0 ? s_PaidAnswers.Dequeue() : null;
        }

        // Runs the action on the next frame of the player loop.
        internal static void Later(Action action)
        {
            StandIn.Player.Post(action);
        }
    }
}
