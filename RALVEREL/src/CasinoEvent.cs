/*
 * Holds an event's remaining-time value and a stored "don't show again" flag. Activate saves the
 * value and sends it through EventRouter as a long under "endsIn". ReleaseResources does the same
 * with 0, so listeners also hear when the event ends, and it resets the popup flag.
 */
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;

public class CasinoEvent : SocketViewModel
{
   private long endsIn;
   /// <summary>
   /// endsIn == 0 이면 상품이 없는 상황.
   /// </summary>
   public long EndsIn => endsIn;
   public bool IsActivated => endsIn > 0;
   
   /// <summary>
   /// Null until one of the Init methods runs, so IsDontShowAgain must not be read or set before
   /// that.
   /// </summary>
   private PersistentBoolOption isDontShowAgain;
   public bool IsDontShowAgain
   {
      get => isDontShowAgain.Value;
      set => isDontShowAgain.Value = value;
   }
   public bool ReservedOfferCompletedPopup = false;

   public void InitScodsaFlag(string id)
   {
      isDontShowAgain = new PersistentBoolOption("SCODSA_" + id, true, false);
   }
   
   public void InitDontShowAgainFlag(string id)
   {
      isDontShowAgain = new PersistentBoolOption("" +  id, true, false);
   }
   
   public void InitFriendCountFlag(string id)
   {
      isDontShowAgain = new PersistentBoolOption("friend_cnt" + id, true, true);
   }
   
   public void Activate(long endsInValue)
   {
      endsIn = endsInValue;
      HSVariant2 variant = new HSVariant2();
      variant.SetLong("endsIn", endsIn);
      EventRouter.Dispatch(SignalNames.CasinoOpenEventInfo, variant);
   }
   
   public override void ReleaseResources()
   {
      Activate(0);
      ReservedOfferCompletedPopup = false;
   }
   
   public CasinoEvent(IMessenger messenger, IServiceContainer container) : base(messenger, container)
   {
   }
}
