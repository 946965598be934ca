/*
 * Runs in-app purchases through Unity IAP for three catalog groups: diamond and casino-chip
 * consumables and membership subscriptions. Each login response calls InitializeStore, which
 * registers the catalog and starts the store. The store then answers through OnInitialized,
 * ProcessPurchase, the failure handlers and the fetch and restore callbacks. ProcessPurchase
 * validates each receipt, queues it in the shared model under a key from GetSpareToken and sends
 * it to the game server once logged in, while the store transaction stays pending.
 * CompleteDiamondPurchase, CompleteCasinoChipsPurchase, RemoveSubscriptionPurchase and
 * ConfirmPendingPurchaseById later drop the queued entry by product id and key, and some of them
 * finish the store transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.Purchasing.Security;
using Cysharp.Threading.Tasks;
using RALVEREL.Rum;

public class PurchaseManager : Singleton2<PurchaseManager>, IResettable, UnityEngine.Purchasing.IDetailedStoreListener, UnityEngine.Purchasing.IStoreListener
{
    /// <summary>
    /// Clears the store handles and both flags so IsInit turns false and InitializeStore can run
    /// again, and resets the model's purchase state. OnInitialized calls it when its checks fail,
    /// and both OnInitializeFailed overloads call it too.
    /// </summary>
    public void Reset()
    {
        this._isInit = false;
        this._onProceeding = false;
        this._storeController = null;
        this._extensionProvider = null;
        this._appleExtensions = null;
        this._model.ResetPurchaseState();
    }

    /// <summary>
    /// State shared by the methods below: the catalog, the per-platform queues of purchases waiting
    /// for the server, the active subscription infos built from store receipts, the subscription
    /// purchase key and the last Google purchase token.
    /// </summary>
    readonly PurchaseManager2 _model = new PurchaseManager2();

    UnityEngine.Purchasing.IStoreController _storeController;
    UnityEngine.Purchasing.IExtensionProvider _extensionProvider;
    UnityEngine.Purchasing.IAppleExtensions _appleExtensions;
    /// <summary>
    /// Kept so IResettable.Reset can dispose the login subscription made in the constructor.
    /// </summary>
    MessageSubscriber _loginSubscriber;

    /// <summary>
    /// Every login response on LoginManager's messenger runs OnLoginSucceeded, which starts the
    /// store and picks up the subscription purchase key.
    /// </summary>
    public PurchaseManager() { _loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger); _loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(OnLoginSucceeded); }

    /// <summary>
    /// Must run before InitializeStore, which logs and gives up when any of the three lists is
    /// empty. The same lists decide which products are registered with the store and which queue a
    /// finished purchase goes to.
    /// </summary>
    public void UpdateCatalog(List<ProductEntry> diamonds, List<ProductInfo> subscriptions, List<CasinoChipProduct> casinoChips)
    {
        this._model.Catalog.SetCatalog(diamonds, subscriptions, casinoChips);
    }


    bool _isInit = false;
    /// <summary>
    /// Reports true on Windows or in offline mode even though no store exists there, so callers
    /// gated on IsInit pass on those platforms. The methods in this class check _isInit directly
    /// instead.
    /// </summary>
    public bool IsInit => this._isInit || AppEnvironment.IsWindowsPlatform() || AppEnvironment.IsOfflineMode();

    /// <summary>
    /// True from the moment InitializeStore hands the builder to UnityPurchasing until Reset clears
    /// it. It blocks a second start when another login response arrives while the first start is
    /// still running.
    /// </summary>
    bool _onProceeding = false;

    /// <summary>
    /// Written by FetchSubscriptionProducts and RestoreMembership and read later in
    /// OnAdditionalProductsFetched, so the fetch callback knows which tier and change type to send
    /// to the server.
    /// </summary>
    MembershipChangeType _buyType;
    TicketTier _selectMembership;



    /// <summary>
    /// Store callback after a successful start. It checks that the controller holds at least one
    /// product and that each product has an id and is not NonConsumable, since only consumables and
    /// subscriptions are registered. Any failed check, like any other exception, logs the store's
    /// product list and calls Reset, leaving IsInit false so the next login can retry.
    /// </summary>
    void UnityEngine.Purchasing.IStoreListener.OnInitialized(UnityEngine.Purchasing.IStoreController controller, UnityEngine.Purchasing.IExtensionProvider extensions)
    {
        try
        {
            this._onProceeding = false;
            this._storeController = controller ?? throw new System.Exception("IStoreController is null");
            if (null == this._storeController.products) throw new System.Exception("storeController.products is null");
            if (null == this._storeController.products.all) throw new System.Exception("products.all is null");

            Product[] products = this._storeController.products.all;
            // An empty product list counts as a failed start, because nothing could be bought.
            if (0 == products.Length) throw new System.Exception("products count is zero");

            foreach (Product product in products)
            {
                if (null == product)
                {
                    throw new System.Exception("product is null.");
                }
                // A product without a definition or id, or of NonConsumable type, fails the whole
                // start instead of being skipped.
                if (null == product.definition || string.IsNullOrWhiteSpace(product.definition.id) || UnityEngine.Purchasing.ProductType.NonConsumable == product.definition.type)
                {
                    throw new System.Exception(string.Format("product check failed. id:{0}", Newtonsoft.Json.JsonConvert.SerializeObject(product)));
                }
            }

            // Android keeps the whole extension provider, from which RestoreTransactionsForAndroid
            // and StartMembershipPurchase later take the Google Play extension. iOS keeps only the
            // Apple extension. Other platforms keep neither.
            if (AppEnvironment.IsAndroid())
            {
                this._extensionProvider = extensions ?? throw new System.Exception("IExtensionProvider is null");
            }
            else if (AppEnvironment.IsIos())
            {
                this._appleExtensions = extensions?.GetExtension<IAppleExtensions>() ?? throw new System.Exception("IExtensionProvider is null");

                // The receipt refresh answers later through OnAppReceiptRefreshed, which rebuilds
                // the subscription infos a second time. The deferred listener routes deferred
                // Apple purchases to OnDeferredPurchase.
                this._appleExtensions.RefreshAppReceipt(this.OnAppReceiptRefreshed, this.OnAppReceiptRefreshFailed);
                this._appleExtensions.RegisterPurchaseDeferredListener(this.OnDeferredPurchase);
            }
            // Builds the active subscription list from the receipts the store holds now. It must
            // follow the _storeController assignment because it reads the controller's products.
            this.RefreshSubscriptionInfos();

            // Set only after every check and both extension steps have passed, so the purchase
            // methods never see a half-checked store.
            this._isInit = true;

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.InitResult, StepStatus.Succeeded), false);
        }
        catch (Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.InitResult, StepStatus.Exception).AddExceptionDetail(e), false);
            // The product dump is logged only when the list exists, so a failure caused by a null
            // controller or product list does not throw a second time inside the catch.
            if (null != this._storeController && null != this._storeController.products && null != this._storeController.products.all)
            {
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.InitResult, StepStatus.Info).AddText("Message", Newtonsoft.Json.JsonConvert.SerializeObject(this._storeController.products.all)), false);
            }

            this.Reset();
        }
    }



    /// <summary>
    /// Returns the first product id among the active subscription receipts found by the last
    /// RefreshSubscriptionInfos. CheckMembershipConsistency shows it in the platform-id notice.
    /// </summary>
    public string GetSubscriptionId()
    {
        return _model.Subscription.GetFirstProductId();
    }

    /// <summary>
    /// Windows never starts the store, and a start that is finished or already running is not
    /// repeated. Failures below, such as no login or an empty catalog group, are only logged.
    /// _onProceeding stays false in that case, so the next login response tries again.
    /// </summary>
    public void InitializeStore()
    {
        if (AppEnvironment.IsWindowsPlatform()) return;
        if (this._isInit) return;
        if (this._onProceeding) return;

        try
        {
            if (false == Singleton2<LoginManager>.Instance.IsLogined) throw new System.Exception("login fail");

            if (ProductRules.IsEmpty<ProductEntry>(_model.Catalog.Diamonds)) throw new System.Exception("return no diamond");
            if (ProductRules.IsEmpty<ProductInfo>(_model.Catalog.Subscriptions)) throw new System.Exception("return no subscription");
            if (ProductRules.IsEmpty<CasinoChipProduct>(_model.Catalog.CasinoChips)) throw new System.Exception("return no casino chips");


            // A null subscription entry is rejected here because the registration loops below read
            // each entry's id.
            foreach (ProductInfo subscription in this._model.Catalog.Subscriptions)
            {
                if (null == subscription) throw new System.Exception("Invalid Catalog.Subscriptions " + Newtonsoft.Json.JsonConvert.SerializeObject(_model.Catalog.Subscriptions));
            }

            UnityEngine.Purchasing.ConfigurationBuilder configurationBuilder = UnityEngine.Purchasing.ConfigurationBuilder.Instance(UnityEngine.Purchasing.StandardPurchasingModule.Instance());

            if (AppEnvironment.IsAndroid())
            {
                {
                    // Both Google Play account-id slots receive the user id, so store purchases
                    // carry the logged-in account.
                    IGooglePlayConfiguration googlePlayConfiguration = configurationBuilder.Configure<UnityEngine.Purchasing.IGooglePlayConfiguration>();
                    googlePlayConfiguration.SetObfuscatedAccountId(Singleton2<UserAccount>.Instance.GetUserId());
                    googlePlayConfiguration.SetObfuscatedProfileId(Singleton2<UserAccount>.Instance.GetUserId());
                }

                // Deferred subscription changes on Google Play go to
                // OnDeferredProrationUpgradeDowngrade. Deferred purchases share OnDeferredPurchase
                // with the iOS path.
                configurationBuilder.Configure<UnityEngine.Purchasing.IGooglePlayConfiguration>().SetDeferredProrationUpgradeDowngradeSubscriptionListener(this.OnDeferredProrationUpgradeDowngrade);
                configurationBuilder.Configure<UnityEngine.Purchasing.IGooglePlayConfiguration>().SetDeferredPurchaseListener(this.OnDeferredPurchase);
            }

            // Each product is registered under the same id for Google Play and the Apple App
            // Store. Diamonds and chips are registered as Consumable and subscriptions as
            // Subscription, which is why OnInitialized rejects any NonConsumable it finds.
            foreach (ProductEntry dia in _model.Catalog.Diamonds)
            {
                configurationBuilder.AddProduct(dia.id, UnityEngine.Purchasing.ProductType.Consumable,
                    new UnityEngine.Purchasing.IDs
                    {
                        { dia.id, new string[]{ UnityEngine.Purchasing.GooglePlay.Name} },
                        { dia.id, new string[]{ UnityEngine.Purchasing.AppleAppStore.Name} },
                    });
            }
            foreach (ProductInfo subscription in _model.Catalog.Subscriptions)
            {
                configurationBuilder.AddProduct(subscription.id, UnityEngine.Purchasing.ProductType.Subscription,
                    new UnityEngine.Purchasing.IDs
                    {
                        { subscription.id, new string[]{ UnityEngine.Purchasing.GooglePlay.Name} },
                        { subscription.id, new string[]{ UnityEngine.Purchasing.AppleAppStore.Name} },
                    });
            }
            foreach (CasinoChipProduct casinoChip in _model.Catalog.CasinoChips)
            {
                configurationBuilder.AddProduct(casinoChip.id, UnityEngine.Purchasing.ProductType.Consumable,
                    new UnityEngine.Purchasing.IDs
                    {
                        { casinoChip.id, new string[]{ UnityEngine.Purchasing.GooglePlay.Name} },
                        { casinoChip.id, new string[]{ UnityEngine.Purchasing.AppleAppStore.Name} },
                    });
            }

            // Offline mode skips the store start but still sets _onProceeding. Later calls then
            // return early at the flag check until Reset runs, and no store callback arrives.
            if (false == AppEnvironment.IsOfflineMode())
            {
                UnityPurchasing.Initialize(this, configurationBuilder);
            }
            this._onProceeding = true;
        }
        catch (Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Init, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    }

    /// <summary>
    /// Google Play callback for a subscription change made with the Deferred proration mode in
    /// StartMembershipPurchase. It requires a subscription membership on the server and a
    /// subscription product. It queues a record under a new key in SubsAosDeferredProration, which
    /// SendPendingSubscriptions sends as downgrade_reserve with an empty token. Failures are only
    /// logged.
    /// </summary>
    private void OnDeferredProrationUpgradeDowngrade(UnityEngine.Purchasing.Product e)
    {
        try
        {
            if (null == e) throw new System.Exception("product is null.");
            if (false == this._isInit) throw new System.Exception("init failed");

            // Either mismatch, a non-subscription membership on the server or a non-subscription
            // product, stops the flow before anything is queued.
            if (ProductKind2.subscription != MembershipStatus.GetMembershipType() || (UnityEngine.Purchasing.ProductType.Subscription != e.definition.type)) throw new System.Exception(string.Format("product check error Membership:{0} product:{1}", MembershipStatus.GetMembershipType().ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(e)));

            ushort w = this._model.GetSpareToken();
            this._model.Purchase.SubsAosDeferredProration.Add(new PurchaseRecord(w, e.definition.id));
            // The key is passed on, so only this new entry is sent and not every queued
            // subscription.
            this.SendSubscriptionReceiptAsync(w).Forget();
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Receipt, StepStatus.Succeeded).AddText("Message", Newtonsoft.Json.JsonConvert.SerializeObject(e)), false);
        }
        catch (System.Exception ex)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Receipt, StepStatus.Exception).AddExceptionDetail(ex), false);
        }
    }

    /// <summary>
    /// Apple receipt refresh callback. A blank receipt, or a callback that arrives before _isInit
    /// is set, is logged as an exception. Otherwise the subscription infos are rebuilt from the
    /// store's products.
    /// </summary>
    private void OnAppReceiptRefreshed(string receipt)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(receipt)) throw new System.Exception("receipt is empty.");
            if (false == this._isInit) throw new System.Exception("init failed");

            this.RefreshSubscriptionInfos();

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Receipt, StepStatus.Succeeded).AddText("Message", receipt), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Receipt, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    }
    /// <summary>
    /// A failed refresh is only logged, and the subscription list keeps whatever the last rebuild
    /// produced.
    /// </summary>
    private void OnAppReceiptRefreshFailed(string receipt)
    {
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Receipt, StepStatus.Failed).AddText("Message", receipt), false);
    }

    /// <summary>
    /// Deferred purchases are confirmed to the store at once with ConfirmPendingPurchase, without
    /// any server step. A missing product or an uninitialized store is only logged.
    /// </summary>
    private void OnDeferredPurchase(UnityEngine.Purchasing.Product e)
    {
        try
        {
            if (null == e) throw new System.Exception("product is null.");
            if (false == this._isInit) throw new System.Exception("init failed");

            this._storeController.ConfirmPendingPurchase(e);

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Deferred, StepStatus.Succeeded).AddText("Message", Newtonsoft.Json.JsonConvert.SerializeObject(e)), false);
        }
        catch (System.Exception ex)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.Deferred, StepStatus.Exception).AddExceptionDetail(ex), false);
        }
    }

    /// <summary>
    /// True when the last RefreshSubscriptionInfos found at least one unexpired subscription
    /// receipt in the store.
    /// </summary>
    public bool IsSubscribed()
    {
        return !this._model.Subscription.IsEmpty();
    }

    /// <summary>
    /// Waits in 100 ms steps until logged in, then sends the queued subscriptions. A reqKey of 0
    /// sends every queued subscription; any other value sends only the entry with that key. It
    /// returns true even when sending throws, since failures are only logged, and callers fire it
    /// with Forget.
    /// </summary>
    public async UniTask<bool> SendSubscriptionReceiptAsync(ushort reqKey = 0)
    {
        try
        {
            while (false == Singleton2<LoginManager>.Instance.IsLogined)
            {
                await UniTask.Delay(100);
            }

            this.SendPendingSubscriptions(reqKey);
        }
        catch (System.Exception ex1)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.ProcessPurchaseFailed, StepStatus.Exception).AddExceptionDetail(ex1), false);
        }

        return true;
    }

    /// <summary>
    /// Success callback shared by FetchSubscriptionProducts and RestoreMembership. It hides the
    /// loading popup, rebuilds the subscription infos from the freshly fetched receipts and checks
    /// the server membership against the store. It then starts step one of the server purchase with
    /// the product id of _selectMembership and _buyType. Consistency failures arrive as
    /// ClientException after a popup and are logged at Info level; other exceptions are logged at
    /// Exception level.
    /// </summary>
    private void OnAdditionalProductsFetched()
    {
        try
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Start), false);

            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

            this.RefreshSubscriptionInfos();

            if (false == this.CheckMembershipConsistency()) return;

            NetworkHub.Sender.StartPurchaseSubscriptionStep1(this.GetMembershipProductId(_selectMembership), _buyType);

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Succeeded), false);
        }
        catch (ClientException ex)
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Info).AddExceptionDetail(ex), false);
        }
        catch (System.Exception ex1)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Exception).AddExceptionDetail(ex1), false);
        }
    }

    /// <summary>
    /// Starts a store purchase for a casino-chip id. When the store is not ready it shows the
    /// init-failed popup and returns false with no log. Any failed check is logged, shows the
    /// failure popup and returns false. True means only that the store flow was launched; the
    /// outcome arrives at ProcessPurchase or HandlePurchaseFailed.
    /// </summary>
    public bool BuyCasinoChips(string product_id) // consume
    {
        if (null == this._storeController || false == this._isInit)
        {
            Singleton2<PopupManager3>.Instance.ShowIapInitFailed();
            return false;
        }

        try
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Start), false);

            if (string.IsNullOrEmpty(product_id)) throw new System.Exception("product_id null or empty!");
            if (string.IsNullOrEmpty(Singleton2<UserAccount>.Instance.GetUserId())) throw new System.Exception("user id is null.");
            if (AppEnvironment.IsWindowsPlatform()) throw new System.Exception("PC");


            // On iOS the application username is set to the user id before each purchase.
            if (AppEnvironment.IsIos())
            {
                this._appleExtensions?.SetApplicationUsername(Singleton2<UserAccount>.Instance.GetUserId());
            }

            // Only ids from the chip catalog are accepted, which lets ProcessPurchase route the
            // result to the chip queue.
            if (this._model.Catalog.ContainsChipId(product_id) == false)
            {
                throw new System.Exception("casino chips product error");
            }

            this._storeController.InitiatePurchase(product_id);


            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Succeeded), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Exception).AddExceptionDetail(e), false);
            Singleton2<PopupManager3>.Instance.ShowPurchaseFailPopup(PurchaseErrorCode.NoErr);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Legacy listener overload; it passes an empty message to the shared handler.
    /// </summary>
    void UnityEngine.Purchasing.IStoreListener.OnPurchaseFailed(UnityEngine.Purchasing.Product product, PurchaseFailureReason value)
    {
        this.HandlePurchaseFailed(product, value, string.Empty);
    }

    /// <summary>
    /// Narrows a store product down to an active subscription: it must be purchasable, of
    /// subscription type, hold a receipt and not be expired. isExpired returns a Result, and only
    /// Result.True rejects, so Result.False and Result.Unsupported both count as active. On the
    /// expired path info is already filled in even though false is returned.
    /// </summary>
    private bool TryGetActiveSubscriptionInfo(UnityEngine.Purchasing.Product product, out UnityEngine.Purchasing.SubscriptionInfo info)
    {
        info = null;
        if (false == product.availableToPurchase)
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Info).AddText("Message", "product availableToPurchase:" + Newtonsoft.Json.JsonConvert.SerializeObject(product)), false);
            return false;
        }

        if (UnityEngine.Purchasing.ProductType.Subscription != product.definition.type)
        {
            return false;
        }

        if (true == string.IsNullOrEmpty(product.receipt)) return false;

        // SubscriptionManager parses the product's receipt. The second argument is null, so no
        // intro-price data is supplied.
        UnityEngine.Purchasing.SubscriptionManager subscriptionManager = new UnityEngine.Purchasing.SubscriptionManager(product, null);
        info = subscriptionManager.getSubscriptionInfo();

        if (Result.True == info.isExpired())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Clears the list, then adds one SubscriptionReceiptValidator, keyed by transaction id, for
    /// each active subscription among all store products. It reads _storeController, so it only
    /// works after OnInitialized has stored the controller.
    /// </summary>
    private void RefreshSubscriptionInfos()
    {
        this._model.Subscription.UnlinkAndClear();
        foreach (UnityEngine.Purchasing.Product p in this._storeController.products.all)
        {
            if (TryGetActiveSubscriptionInfo(p, out UnityEngine.Purchasing.SubscriptionInfo info))
            {
                this._model.Subscription.AddInfo(new SubscriptionReceiptValidator(p.transactionID, info));
            }
        }
    }

    /// <summary>
    /// Records the tier and change type for OnAdditionalProductsFetched, then asks the store to
    /// fetch all catalog subscriptions so their current receipts are loaded. A loading popup
    /// labelled with this method's name stays up until a fetch callback hides it. Offline mode or
    /// Windows throws. The catch hides the popup and rethrows, so callers must handle the
    /// exception.
    /// </summary>
    public void FetchSubscriptionProducts(MembershipChangeType buyType, TicketTier membership)
    {
        try
        {
            if (AppEnvironment.IsOfflineMode() || AppEnvironment.IsWindowsPlatform())
            {
                throw new System.Exception("Invalid Platform");
            }

            this._buyType = buyType;
            this._selectMembership = membership;

            // A set of definitions, one Subscription definition per catalog subscription id, is
            // handed to FetchAdditionalProducts.
            HashSet<UnityEngine.Purchasing.ProductDefinition> definitions = new HashSet<UnityEngine.Purchasing.ProductDefinition>();
            foreach (ProductInfo subscription in this._model.Catalog.Subscriptions)
            {
                definitions.Add(new UnityEngine.Purchasing.ProductDefinition(subscription.id, UnityEngine.Purchasing.ProductType.Subscription));
            }

            this._storeController.FetchAdditionalProducts(definitions, this.OnAdditionalProductsFetched, this.OnAdditionalProductsFetchFailed);

            MethodBase method = MethodBase.GetCurrentMethod();
            Singleton2<PopupManager3>.Instance.ShowLoading(true, true, method?.ReflectedType?.Name + "." + method?.Name, true, 11f);
        }
        catch
        {
            Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);
            throw;
        }
    }

    /// <summary>
    /// Follows the same flow as FetchSubscriptionProducts but takes its ids from
    /// GetSubscriptionsList and uses other loading-popup settings. An invalid platform throws, and
    /// the catch swaps the popup before rethrowing.
    /// </summary>
    public void RestoreMembership(MembershipChangeType bTy, TicketTier socailSubsMembership) // restore
    {
        try
        {
            if (AppEnvironment.IsOfflineMode() || AppEnvironment.IsWindowsPlatform())
            {
                throw new System.Exception("title_restore_purchase");
            }


            this._buyType = bTy;
            _selectMembership = socailSubsMembership;


            HashSet<UnityEngine.Purchasing.ProductDefinition> definitions = new HashSet<UnityEngine.Purchasing.ProductDefinition>();
            foreach (ProductInfo subscription in this._model.Catalog.GetSubscriptionsList())
            {
                definitions.Add(new UnityEngine.Purchasing.ProductDefinition(subscription.id, (UnityEngine.Purchasing.ProductType)4));
            }

            this._storeController.FetchAdditionalProducts(definitions, this.OnAdditionalProductsFetched, OnAdditionalProductsFetchFailed);

            MethodBase method = MethodBase.GetCurrentMethod();
            Singleton2<PopupManager3>.Instance.ShowLoading(true, true, method?.ReflectedType?.Name + "." + method?.Name, false, 743f);
        }
        catch
        {
            Singleton2<PopupManager3>.Instance.ShowLoading(false, false, "ggi_ticketg2", false, 250f);
            throw;
        }
    }



    /// <summary>
    /// Maps a tier to its catalog subscription id. PurchaseMembership and HandlePurchaseFailed use
    /// it to tell the standard product from the platinum one.
    /// </summary>
    public string GetMembershipProductId(TicketTier membership)
    {
        return this._model.Catalog.GetSubscriptionIdByGrade(membership);
    }

    /// <summary>
    /// A failed store start is logged and Reset runs, so the next login response can start the
    /// store again.
    /// </summary>
    void UnityEngine.Purchasing.IStoreListener.OnInitializeFailed(UnityEngine.Purchasing.InitializationFailureReason error)
    {
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.InitResult, StepStatus.Failed).AddText("Message", string.Format("errorReason:{0}", error.ToString())), false);
        this.Reset();
    }



    /// <summary>
    /// Sends an iOS diamond receipt in pieces of at most 5000 characters. Each piece carries the
    /// running total and a last-piece flag. For example, a 12000-character receipt becomes pieces
    /// of 5000, 5000 and 2000, with totals 5000, 10000 and 12000, and only the third is marked
    /// last. A receipt of exactly 5000 characters is sent as one piece, because a split needs more
    /// than 5000. Only Consumable sends anything.
    /// </summary>
    private void SendDiamondReceiptIos(ushort verifyPurchaseProcessKey, string transaction_id_, string product_id_, string rawReceipt, ProductType product_type)
    {
        if (string.IsNullOrEmpty(transaction_id_)) throw new System.Exception("transaction_id_ is null");
        if (string.IsNullOrEmpty(product_id_)) throw new System.Exception("product_id_ is null");
        if (string.IsNullOrEmpty(rawReceipt)) throw new System.Exception("rawReceipt is null");


        string rawReceiptTemp = rawReceipt;
        List<string> rawReceiptArray = new List<string>();
        while (true)
        {
            if (5000 < rawReceiptTemp.Length)
            {
                rawReceiptArray.Add(rawReceiptTemp.Substring(0, 5000));
                rawReceiptTemp = rawReceiptTemp.Substring(5000);
            }
            else
            {
                break;
            }
        }
        rawReceiptArray.Add(rawReceiptTemp);

        int totalString = 0;
        for (int i = 0, count = rawReceiptArray.Count; i < count; ++i)
        {
            bool isEnd = i == (rawReceiptArray.Count - 1);
            totalString += rawReceiptArray[i].Length;
            switch (product_type)
            {
                case ProductType.Consumable:
                    NetworkHub.Sender.SendIosPurchase(verifyPurchaseProcessKey, transaction_id_, product_id_, isLastReceipt: isEnd, totalString, rawReceiptArray[i]);
                    break;
            }
        }
    }

    /// <summary>
    /// Splits the receipt the same way as SendDiamondReceiptIos but sends each piece with the
    /// casino-chip message, and again only for Consumable.
    /// </summary>
    private void SendCasinoChipsReceiptIos(ushort verifyPurchaseProcessKey, string transaction_id_, string product_id_, string rawReceipt, ProductType product_type)
    {
        if (string.IsNullOrEmpty(transaction_id_)) throw new System.Exception("transaction_id_ is null");
        if (string.IsNullOrEmpty(product_id_)) throw new System.Exception("product_id_ is null");
        if (string.IsNullOrEmpty(rawReceipt)) throw new System.Exception("rawReceipt is null");

        string remaining = rawReceipt;
        List<string> chunks = new List<string>();
        while (5000 < remaining.Length)
        {
            chunks.Add(remaining.Substring(0, 5000));
            remaining = remaining.Substring(5000);
        }
        chunks.Add(remaining);

        int totalString = 0;
        for (int i = 0, count = chunks.Count; i < count; ++i)
        {
            bool isEnd = i == (chunks.Count - 1);
            totalString += chunks[i].Length;
            if (ProductType.Consumable == product_type)
            {
                NetworkHub.Sender.SendIosCasinoChipPurchase(verifyPurchaseProcessKey, transaction_id_, product_id_, isEnd, totalString, chunks[i]);
            }
        }
    }

    /// <summary>
    /// An empty transaction id is accepted only for downgrade_reserve and downgrade_cancel, which
    /// HandlePurchaseFailed queues without a usable receipt.
    /// </summary>
    private void SendSubscriptionReceiptIos(ushort verifyPurchaseProcessKey, string transaction_id_, string product_id_, string rawReceipt, ProductType product_type, MembershipChangeType buy_ty = MembershipChangeType.none)
    {
        if (MembershipChangeType.downgrade_reserve != buy_ty && MembershipChangeType.downgrade_cancel != buy_ty && string.IsNullOrEmpty(transaction_id_)) throw new System.Exception("transaction_id_ is null");
        if (string.IsNullOrEmpty(product_id_)) throw new System.Exception("product_id_ is null");

        // Without a receipt, a none change type sends the renew message. Any other change type
        // sends a single purchase message marked last, with total 0, an empty piece and buy_ty.
        // Both carry the model's subscription purchase key, set by PurchaseMembership or at login.
        if (string.IsNullOrEmpty(rawReceipt))
        {
            if (MembershipChangeType.none == buy_ty)
            {
                NetworkHub.Sender.RenewIosSubscription(verifyPurchaseProcessKey, transaction_id_, product_id_, _model.SbscPurchaseKey);
                return;
            }
            NetworkHub.Sender.PurchaseIosSubscription(verifyPurchaseProcessKey, transaction_id_, product_id_, _model.SbscPurchaseKey, true, 0, string.Empty, buy_ty);
            return;
        }

        // A non-empty receipt is split like the diamond receipt. Subscription pieces are always
        // sent with MembershipChangeType.none, whatever buy_ty is.
        string remaining = rawReceipt;
        List<string> chunks = new List<string>();
        while (5000 < remaining.Length)
        {
            chunks.Add(remaining.Substring(0, 5000));
            remaining = remaining.Substring(5000);
        }
        chunks.Add(remaining);

        int totalString = 0;
        for (int i = 0, count = chunks.Count; i < count; ++i)
        {
            bool isEnd = i == (chunks.Count - 1);
            totalString += chunks[i].Length;
            switch (product_type)
            {
                case ProductType.Consumable:
                    NetworkHub.Sender.SendIosPurchase(verifyPurchaseProcessKey, transaction_id_, product_id_, isEnd, totalString, chunks[i]);
                    break;
                case ProductType.Subscription:
                    NetworkHub.Sender.PurchaseIosSubscription(verifyPurchaseProcessKey, transaction_id_, product_id_, _model.SbscPurchaseKey, isEnd, totalString, chunks[i], MembershipChangeType.none);
                    break;
            }
        }
    }

    /// <summary>
    /// Lets ProcessPurchase and HandlePurchaseFailed fire a diamond send with Forget. It always
    /// returns true, and exceptions from SendPendingDiamonds are logged here.
    /// </summary>
    public async UniTask<bool> SendPendingDiamondsAsync()
    {
        try
        {
            // 로그인 후 진행
            while (false == Singleton2<LoginManager>.Instance.IsLogined)
            {
                await UniTask.Delay(100);
            }

            this.SendPendingDiamonds();
        }
        catch (Exception ex)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.ProcessPurchaseFailed, StepStatus.Exception).AddExceptionDetail(ex), false);
        }

        return true;
    }

    /// <summary>
    /// Works like SendPendingDiamondsAsync but for the casino-chip queues.
    /// </summary>
    public async UniTask<bool> SendPendingCasinoChipsAsync()
    {
        try
        {
            while (false == Singleton2<LoginManager>.Instance.IsLogined)
            {
                await UniTask.Delay(100);
            }

            this.SendPendingCasinoChips();
        }
        catch (Exception ex)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.ProcessPurchaseFailed, StepStatus.Exception).AddExceptionDetail(ex), false);
        }

        return true;
    }

    /// <summary>
    /// Compares the server's active membership with the store state. It returns true to let the
    /// purchase go on, or shows a popup and throws ClientException. With no server membership,
    /// Android and iOS without an active store subscription get the platform-id notice and a throw;
    /// otherwise the check passes. Gift memberships pass at once. Then IsLifetimeProduct fails
    /// outside iOS, IsConsumable fails outside Android and IsSubscription fails outside Windows. On
    /// mobile the membership must also match a local receipt.
    /// </summary>
    private bool CheckMembershipConsistency()
    {
        PlatformKind osType = AppEnvironment.OSType;
        MembershipInfo2 membership = MembershipStatus.GetActiveMembership();
        if (null == membership)
        {
            if ((PlatformKind.android == osType || PlatformKind.ios == osType) && false == this.IsSubscribed())
            {
                string productId = this.GetSubscriptionId();
                this.ShowPlatformIdNotice(osType, productId);
                throw new ClientException("subscription is none. but has subs in os account. productID:" + productId);
            }
            return true;
        }

        if (ProductKind2.gift == membership.membership_ty)
        {
            return true;
        }
        if (false == AppEnvironment.IsIos() && membership.IsLifetimeProduct())
        {
            this.ShowMembershipMismatch("msg_membership_ios");
            throw new ClientException("server and store do not match  subscription id:" + membership.product_id);
        }
        if (false == AppEnvironment.IsAndroid() && membership.IsConsumable())
        {
            this.ShowMembershipMismatch("msg_membership_aos");
            throw new ClientException("server and store do not match  subscription id:" + membership.product_id);
        }
        if (false == AppEnvironment.IsWindowsPlatform() && membership.IsSubscription())
        {
            this.ShowMembershipMismatch("msg_membership_pc");
            throw new ClientException("server and store do not match  subscription id:" + membership.product_id);
        }
        // Runs only after the three platform checks have passed, and compares the server's
        // purchase token with the store receipts through IsLinkedToThisAccount.
        if (AppEnvironment.IsMobile() && false == this.IsLinkedToThisAccount(membership))
        {
            string linkedId = this.GetSubscriptionId();
            this.ShowPlatformIdNotice(osType, linkedId);
            throw new ClientException("subscription is linked to another account. curId:" + membership.product_id + " linkedId:" + linkedId);
        }
        return true;
    }

    /// <summary>
    /// An android OS type picks the Android message key; any other value picks the iOS one. The
    /// product id travels as popup data, and closing the popup runs OnMembershipNoticeClosed, which
    /// closes the membership buy popup.
    /// </summary>
    private void ShowPlatformIdNotice(PlatformKind osType, string productId)
    {
        string messageKey = PlatformKind.android == osType ? "msg_membership_platform_id_aos" : "msg_membership_platform_id_ios";
        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice"), Singleton2<LocalizationManager>.Instance.Translate(messageKey), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), null, this.OnMembershipNoticeClosed, productId, SizeCategory.Small, PopupCode.Common);
    }

    /// <summary>
    /// The mismatch popup has no close callback, so the buy popup stays open.
    /// </summary>
    private void ShowMembershipMismatch(string messageKey)
    {
        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate(messageKey), Singleton2<LocalizationManager>.Instance.Translate("btn_ok"), "", null, null, SizeCategory.Small, PopupCode.Common);
    }

    /// <summary>
    /// Store callback for each purchase. It returns Pending on every path, exceptions included, so
    /// the store keeps the transaction unfinished until ConfirmPendingPurchase runs from
    /// CompleteDiamondPurchase, CompleteCasinoChipsPurchase, ConfirmPendingPurchaseById or
    /// OnDeferredPurchase. logType starts as Subscription, so failures before the product type is
    /// read are logged under subscriptions.
    /// </summary>
    UnityEngine.Purchasing.PurchaseProcessingResult UnityEngine.Purchasing.IStoreListener.ProcessPurchase(UnityEngine.Purchasing.PurchaseEventArgs e)
    {
        Packets.ProductType2 logType = Packets.ProductType2.Subscription;
        try
        {
            if (null == e || null == e.purchasedProduct) throw new System.Exception("PurchaseEventArgs is null.");

            ProductType productType = e.purchasedProduct.definition.type;
            logType = ProductType.Subscription == productType ? Packets.ProductType2.Subscription : Packets.ProductType2.Consumable;
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(logType, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Start).AddText("Message", Newtonsoft.Json.JsonConvert.SerializeObject(e)), false);

            // Hides the network wait popup that purchase and restore flows show while the store is
            // busy.
            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);

            // CrossPlatformValidator checks the receipt's signature against the store keys and
            // this app's identifier. An invalid receipt throws IAPSecurityException, which is
            // caught and logged, so nothing is queued.
            CrossPlatformValidator validator = new CrossPlatformValidator(PayloadStore.GetPayloadPart8(), GoogleRootKey.GetDecodedData(), Application.identifier);
            IPurchaseReceipt[] receipts = validator.Validate(e.purchasedProduct.receipt);
            if (null == receipts || 0 == receipts.Length) throw new System.Exception("receipts is null.");

            for (int i = 0, count = receipts.Length; i < count; ++i)
            {
                if (AppEnvironment.IsAndroid())
                {
                    GooglePlayReceipt google = receipts[i] as GooglePlayReceipt;
                    if (null == google) throw new System.Exception("google is null.");

                    // Only the receipt whose purchase token equals the product's transaction id is
                    // handled; the others in the validated set are skipped.
                    if (string.IsNullOrEmpty(google.purchaseToken) || e.purchasedProduct.transactionID != google.purchaseToken) continue;

                    // Rejects the token processed last, so a repeated delivery of the same Google
                    // purchase is not queued twice. Only one token is remembered: for tokens A, B,
                    // A, the second A is accepted because the last token is then B.
                    if (google.purchaseToken.Equals(_model.LastGooglePurchaseToken)) throw new System.Exception("recv same token. token:" + google.purchaseToken);

                    ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(logType, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Info).AddText("Message", Newtonsoft.Json.JsonConvert.SerializeObject(google)), false);

                    // The token is recorded before queuing, so even if the type switch below
                    // throws, the same token is refused next time.
                    _model.LastGooglePurchaseToken = google.purchaseToken;
                    ushort key = _model.GetSpareToken();
                    switch (productType)
                    {
                        case ProductType.Consumable:
                            // Consumables are routed by catalog membership. An id in neither list
                            // queues nothing, yet the store transaction still stays pending.
                            if (_model.Catalog.ContainsDiamondId(google.productID))
                            {
                                _model.Purchase.DiasAos.Add(new PurchaseRecord2(key, google.transactionID, google.productID, google.purchaseToken));
                                this.SendPendingDiamondsAsync().Forget();
                            }
                            else if (_model.Catalog.ContainsChipId(google.productID))
                            {
                                _model.Purchase.CasinoChipsAos.Add(new PurchaseVerification(key, google.transactionID, google.productID, google.purchaseToken));
                                this.SendPendingCasinoChipsAsync().Forget();
                            }
                            break;
                        case ProductType.Subscription:
                            // New Google subscriptions are queued with change type none, and the
                            // key limits the send to this entry.
                            _model.Purchase.SubsAos.Add(new PurchaseInfo(key, google.productID, google.purchaseToken, MembershipChangeType.none));
                            this.SendSubscriptionReceiptAsync(key).Forget();
                            break;
                        default:
                            throw new System.Exception(string.Format("type:{0}", productType));
                    }
                }
                else if (AppEnvironment.IsIos())
                {
                    AppleInAppPurchaseReceipt apple = receipts[i] as AppleInAppPurchaseReceipt;
                    if (null == apple) throw new System.Exception("apple is null.");
                    // Both the receipt's and the product's transaction ids must be present,
                    // because the match below compares them.
                    if (string.IsNullOrEmpty(receipts[i].transactionID)) throw new System.Exception("receipt_.transactionID is null.");
                    if (string.IsNullOrEmpty(e.purchasedProduct.transactionID)) throw new System.Exception("e_.purchasedProduct.transactionID is null.");

                    // Logged before the transaction-id match, so every Apple receipt in the
                    // validated set appears in the log, not only the matching one.
                    ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(logType, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Info).AddText("Message", Newtonsoft.Json.JsonConvert.SerializeObject(apple)), false);

                    if (false == e.purchasedProduct.transactionID.Equals(receipts[i].transactionID)) continue;

                    // The full transaction receipt from the Apple extension is what the server
                    // receives, not the parsed receipt record.
                    string transactionReceipt = this._appleExtensions.GetTransactionReceiptForProduct(e.purchasedProduct);
                    if (ProductType.Consumable != productType && ProductType.Subscription != productType)
                    {
                        throw new System.Exception(string.Format("ios type error. type:{0}", productType));
                    }

                    // A value of 3 takes the subscription queue and 1 takes the diamond or chip
                    // queue; any other value throws.
                    if (3 == apple.productType)
                    {
                        DateTime expiration = apple.subscriptionExpirationDate;
                        // A zero-tick expiration date counts as not expired. For example, an
                        // expiration one hour before now gives isExpired true, and that receipt
                        // queues nothing.
                        bool isExpired = 0 < expiration.Ticks && expiration.Ticks < DateTime.UtcNow.Ticks;
                        if (false == isExpired)
                        {
                            ushort key = _model.GetSpareToken();
                            _model.Purchase.SubsIos.Add(new PurchaseReceipt2(key, receipts[i].transactionID, apple.productID, transactionReceipt, productType, MembershipChangeType.none));
                            this.SendSubscriptionReceiptAsync(key).Forget();
                        }
                    }
                    else if (1 == apple.productType)
                    {
                        // The key is taken before routing, so an id in neither catalog list still
                        // uses one up.
                        ushort key = _model.GetSpareToken();
                        if (_model.Catalog.ContainsDiamondId(apple.productID))
                        {
                            _model.Purchase.DiasIos.Add(new CasinoChipsIosEntry(key, receipts[i].transactionID, apple.productID, transactionReceipt, productType, MembershipChangeType.none));
                            this.SendPendingDiamondsAsync().Forget();
                        }
                        else if (_model.Catalog.ContainsChipId(apple.productID))
                        {
                            _model.Purchase.CasinoChipsIos.Add(new CasinoChipsIosEntry(key, receipts[i].transactionID, apple.productID, transactionReceipt, productType, MembershipChangeType.none));
                            this.SendPendingCasinoChipsAsync().Forget();
                        }
                    }
                    else
                    {
                        throw new System.Exception(string.Format("apple.productType : {0}", apple.productType));
                    }
                }
            }

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(logType, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Succeeded).AddText("Message", "ProcessPurchase"), false);
        }
        catch (IAPSecurityException ex)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(logType, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Exception).AddExceptionDetail(ex), false);
        }
        catch (System.Exception ex1)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(logType, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Exception).AddExceptionDetail(ex1), false);
        }

        return PurchaseProcessingResult.Pending;
    }

    /// <summary>
    /// Throws when not logged in; the async wrapper waits for login first. Android entries are sent
    /// by purchase token and iOS entries by split receipt, for those with IsSent false. This method
    /// does not change IsSent, and entries leave the lists only through CompleteDiamondPurchase, so
    /// each call sends every entry still queued.
    /// </summary>
    public void SendPendingDiamonds()
    {
        if (false == Singleton2<LoginManager>.Instance.IsLogined) throw new System.Exception("is not Logined.");

        foreach (PurchaseRecord2 p in this._model.Purchase.DiasAos)
        {
            if (false == p.IsSent)
            {
                NetworkHub.Sender.PurchaseAos(p.verify_purchase_process_key, p.transaction_id, p.product_id, p.purchase_token);
            }
        }

        foreach (CasinoChipsIosEntry p in this._model.Purchase.DiasIos)
        {
            if (false == p.IsSent)
            {
                SendDiamondReceiptIos(p.verify_purchase_process_key, p.transaction_id, p.product_id, p.transaction_receipt, p.product_type);
            }
        }
    }

    /// <summary>
    /// A reqKey of 0 selects every entry, any other value only the entry with that key. IsSent is
    /// not checked here. Deferred-proration entries go out with an empty token as
    /// downgrade_reserve, and iOS entries carry their stored change type.
    /// </summary>
    private void SendPendingSubscriptions(ushort reqKey = 0)
    {
        if (false == Singleton2<LoginManager>.Instance.IsLogined) throw new System.Exception("is not Logined.");

        foreach (PurchaseInfo p in this._model.Purchase.SubsAos)
        {
            if (0 == reqKey || reqKey == p.verify_purchase_process_key)
            {
                NetworkHub.Sender.PurchaseAosSubscription(p.verify_purchase_process_key, p.product_id, p.purchase_token, _model.SbscPurchaseKey, MembershipChangeType.none);
            }
        }

        foreach (PurchaseRecord p in this._model.Purchase.SubsAosDeferredProration)
        {
            if (0 == reqKey || reqKey == p.verify_purchase_process_key)
            {
                NetworkHub.Sender.PurchaseAosSubscription(p.verify_purchase_process_key, p.product_id, string.Empty, _model.SbscPurchaseKey, MembershipChangeType.downgrade_reserve);
            }
        }

        foreach (PurchaseReceipt2 p in this._model.Purchase.SubsIos)
        {
            if (0 == reqKey || reqKey == p.verify_purchase_process_key)
            {
                SendSubscriptionReceiptIos(p.verify_purchase_process_key, p.transaction_id, p.product_id, p.transaction_receipt, p.product_type, p.buyTy);
            }
        }
    }

    // The app-quit reset that every singleton gets; the public Reset above only clears purchase state.
    void IResettable.Reset()
    {
        base.Reset();
        // Ends the login subscription made in the constructor, so later login responses no longer
        // start the store.
        _loginSubscriber.Dispose();
    }

    public List<CasinoChipProduct> GetCasinoChips()
    {
        return _model.Catalog.CasinoChips;
    }

    public List<ProductEntry> GetDiamonds()
    {
        return _model.Catalog.Diamonds;
    }

    /// <summary>
    /// Shared by both OnPurchaseFailed overloads. It logs the failure, with a user cancel at Info
    /// level, hides the wait popup and dispatches the fail event. DuplicateTransaction re-queues
    /// the purchase for the server. Other reasons reset the server purchase step and, unless the
    /// user cancelled, show the popup for the product's catalog group. Those popups are followed by
    /// a throw so they are logged as exceptions; the success log is reached only after a cancel, an
    /// id in no group or a completed duplicate branch.
    /// </summary>
    private void HandlePurchaseFailed(UnityEngine.Purchasing.Product product, PurchaseFailureReason reason, string message)
    {
        try
        {
            if (null == product) throw new System.Exception("product is null.");

            string failLog = string.Format("PurchaseFailureReason:{0} msg:{1} product:{2}  ", reason, message, Newtonsoft.Json.JsonConvert.SerializeObject(product));
            StepStatus failStatus = PurchaseFailureReason.UserCancelled == reason ? StepStatus.Info : StepStatus.Failed;
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.ProcessPurchaseFailed, failStatus).AddText("Message", failLog), false);

            Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            EventRouter.Dispatch(SignalNames.NoticePurchaseEvent, new HSVariant2().SetBool("fail", true));

            // A duplicate needs a transaction id and a receipt before anything is queued again.
            if (PurchaseFailureReason.DuplicateTransaction == reason)
            {
                if (string.IsNullOrEmpty(product.transactionID)) throw new System.Exception("receipt_.transactionID is null.");
                if (false == product.hasReceipt) throw new System.Exception("receipt empty");

                // The key is taken before the type switch, so the default branch uses one up as
                // well.
                ushort key = _model.GetSpareToken();
                switch (product.definition.type)
                {
                    case ProductType.Subscription:
                        {
                            // A duplicate subscription on the standard id is queued as
                            // downgrade_reserve, and one on the platinum id as downgrade_cancel;
                            // any other id throws. Entries are queued with an empty receipt or
                            // token, so the iOS send takes the empty-receipt branch.
                            string standardId = GetMembershipProductId(TicketTier.standard);
                            string platinumId = GetMembershipProductId(TicketTier.platinum);
                            MembershipChangeType changeType;
                            if (standardId.Equals(product.definition.id))
                            {
                                changeType = MembershipChangeType.downgrade_reserve;
                            }
                            else if (platinumId.Equals(product.definition.id))
                            {
                                changeType = MembershipChangeType.downgrade_cancel;
                            }
                            else
                            {
                                throw new System.Exception($"must be downgrade reserve/cancel when DuplicateTransaction. productId:{product.definition.id}");
                            }

                            if (AppEnvironment.IsIos())
                            {
                                _model.Purchase.SubsIos.Add(new PurchaseReceipt2(key, product.transactionID ?? string.Empty, product.definition.id, string.Empty, ProductType.Subscription, changeType));
                            }
                            else if (AppEnvironment.IsAndroid())
                            {
                                _model.Purchase.SubsAos.Add(new PurchaseInfo(key, product.definition.id, string.Empty, changeType));
                            }
                            this.SendSubscriptionReceiptAsync(key).Forget();
                        }
                        break;
                    // Duplicate consumables are routed by catalog list. product.receipt fills the
                    // receipt slot on iOS and the purchase-token slot on Android.
                    case ProductType.Consumable:
                        if (_model.Catalog.ContainsDiamondId(product.definition.id))
                        {
                            if (AppEnvironment.IsIos())
                            {
                                _model.Purchase.DiasIos.Add(new CasinoChipsIosEntry(key, product.transactionID, product.definition.id, product.receipt, product.definition.type, MembershipChangeType.none));
                            }
                            else if (AppEnvironment.IsAndroid())
                            {
                                _model.Purchase.DiasAos.Add(new PurchaseRecord2(key, product.transactionID ?? string.Empty, product.definition.id, product.receipt));
                            }
                            this.SendPendingDiamondsAsync().Forget();
                        }
                        else if (_model.Catalog.ContainsChipId(product.definition.id))
                        {
                            if (AppEnvironment.IsIos())
                            {
                                _model.Purchase.CasinoChipsIos.Add(new CasinoChipsIosEntry(key, product.transactionID, product.definition.id, product.receipt, product.definition.type, MembershipChangeType.none));
                            }
                            else if (AppEnvironment.IsAndroid())
                            {
                                _model.Purchase.CasinoChipsAos.Add(new PurchaseVerification(key, product.transactionID ?? string.Empty, product.definition.id, product.receipt));
                            }
                            this.SendPendingCasinoChipsAsync().Forget();
                        }
                        break;
                    default:
                        throw new System.Exception($"must be downgrade reserve/cancel when DuplicateTransaction. productId:{product.definition.id} type:{product.definition.type}");
                }
            }
            else
            {
                // Any non-duplicate failure resets the server purchase step, a user cancel
                // included.
                NetworkHub.Sender.ResetPurchaseSubscriptionStep();
                if (PurchaseFailureReason.UserCancelled != reason)
                {
                    // Checked in order: subscriptions, then diamonds, then chips. The first group
                    // that holds the id shows its popup and throws. An id in no group shows
                    // nothing.
                    if (_model.Catalog.Subscriptions.Exists(x => x.id == product.definition.id))
                    {
                        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("info_purchase_fail_membership"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", (returnCode, data) =>
                        {
                            if (YesNoUnknown.Yes == returnCode)
                            {
                                NumberFormatting.NoOp((string)data);
                            }
                        }, product.definition.id, SizeCategory.Small, PopupCode.Common);
                        throw new System.Exception("Subscription Purchase Fail Popup. productId:" + product.definition.id);
                    }
                    if (_model.Catalog.Diamonds.Exists(x => x.id == product.definition.id))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPurchaseFail(PurchaseErrorCode.NoErr);
                        throw new System.Exception("Diamond Purchase Fail Popup. productId:" + product.definition.id);
                    }
                    if (_model.Catalog.CasinoChips.Exists(x => x.id == product.definition.id))
                    {
                        Singleton2<PopupManager3>.Instance.ShowPurchaseFailPopup(PurchaseErrorCode.NoErr);
                        throw new System.Exception("Casino Chips Purchase Fail Popup. productId:" + product.definition.id);
                    }
                }
            }

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.ProcessPurchaseFailed, StepStatus.Succeeded), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.ProcessPurchaseFailed, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    }

    /// <summary>
    /// Detailed start-failure overload; the store's message is added to the log, then Reset allows
    /// a retry.
    /// </summary>
    void UnityEngine.Purchasing.IStoreListener.OnInitializeFailed(UnityEngine.Purchasing.InitializationFailureReason error, string message)
    {
        ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Init, Packets.PurchaseCommand.InitResult, StepStatus.Failed).AddText("Message", string.Format("errorReason:{0} message{1}", error.ToString(), message)), false);
        this.Reset();
    }

    /// <summary>
    /// Android restore needs a started store and the saved extension provider. A wait popup stays
    /// up until the restore callback hides it and shows either the check or the fail message.
    /// Failures before the request are only logged, with no popup.
    /// </summary>
    public void RestoreTransactionsForAndroid()
    {
        try
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Start), false);

            if (false == this._isInit) throw new System.Exception("Init Failed");
            if (null == this._extensionProvider) throw new System.Exception("extensions is null.");

            UnityEngine.Purchasing.IGooglePlayStoreExtensions googlePlayStoreExtensions = this._extensionProvider.GetExtension<UnityEngine.Purchasing.IGooglePlayStoreExtensions>();
            if (null == googlePlayStoreExtensions) throw new System.Exception("googlePlayStoreExtension is null.");

            Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.IapPurchase, "RestoreTransactionForAos");
            googlePlayStoreExtensions.RestoreTransactions((result, message) =>
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                string messege = result ? Singleton2<LocalizationManager>.Instance.Translate("msg_restore_check") : Singleton2<LocalizationManager>.Instance.Translate("msg_restore_fail");
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_restore_purchase"), messege, Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common);

                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Succeeded).AddText("Message", string.Format("RestoreTransactions_res result:{0} message:{1}", result, message)), false);
            });

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Info).AddText("Message", "RestoreTransactions"), false);
        }
        catch (System.Exception ex1)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Exception).AddExceptionDetail(ex1), false);
        }
    }

    /// <summary>
    /// Stores the purchase key first so the subscription sends that follow carry it. none buys
    /// product_id alone. upgrade and downgrade_cancel both go from standard to platinum, but only
    /// upgrade sets the flag. downgrade_reserve goes from platinum to standard. Other values throw,
    /// and any failure is logged and shows the membership-failed popup.
    /// </summary>
    public void PurchaseMembership(string sbsc_purchase_key, string product_id, MembershipChangeType buy_ty)
    {
        try
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Iap, StepStatus.Start).AddText("Message", string.Format("sbscPurchaseKey :{0} product_id:{1} buy_ty:{2}", sbsc_purchase_key, product_id, buy_ty)), false);

            this.SetSbscPurchaseKey(sbsc_purchase_key);


            // Only upgrade sets this flag, and on Android it selects the immediate prorated charge
            // instead of Deferred.
            bool upgradYn = false;
            string oldProductName = "";
            string newProductName = "";
            switch (buy_ty)
            {
                case MembershipChangeType.none:
                    {
                        newProductName = product_id;
                    }
                    break;
                case MembershipChangeType.downgrade_cancel:
                    {
                        oldProductName = GetMembershipProductId(TicketTier.standard);
                        newProductName = GetMembershipProductId(TicketTier.platinum);
                    }
                    break;
                case MembershipChangeType.upgrade:
                    {
                        upgradYn = true;
                        oldProductName = GetMembershipProductId(TicketTier.standard);
                        newProductName = GetMembershipProductId(TicketTier.platinum);
                    }
                    break;
                case MembershipChangeType.downgrade_reserve:
                    {
                        oldProductName = GetMembershipProductId(TicketTier.platinum);
                        newProductName = GetMembershipProductId(TicketTier.standard);
                    }
                    break;
                default:
                    {
                        throw new System.Exception(string.Format("buyTy:{0}", buy_ty));
                    }
            }

            this.StartMembershipPurchase(oldProductName, newProductName, upgradYn);

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Iap, StepStatus.Succeeded).AddText("Message", string.Format("oldProductName:{0} newProductName:{1} upgradYn:{2}", oldProductName, newProductName, upgradYn)), false);
        }
        catch (System.Exception ex1)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Iap, StepStatus.Exception).AddExceptionDetail(ex1), false);
            Singleton2<PopupManager3>.Instance.ShowPurchaseMembershipFailed(PurchaseErrorCode.ExceptionMembershipPurchase);
        }
    }

    /// <summary>
    /// True as soon as one local SubscriptionReceiptValidator accepts the server membership. False
    /// when the list is empty, si is null, the token is empty or no receipt matches. For example,
    /// with two receipts where the first rejects and the second accepts, the result is true after
    /// one Info log.
    /// </summary>
    private bool IsLinkedToThisAccount(MembershipInfo2 si)
    {
        try
        {
            if (0 == this._model.Subscription.Count) throw new System.Exception("_subscriptionInfos.Count is 0");
            if (null == si) throw new System.Exception("si is null.");
            if (string.IsNullOrEmpty(si.purchase_token)) throw new System.Exception("si.purchase_token is null.");

            for (int i = 0; i < this._model.Subscription.Count; i++)
            {
                SubscriptionReceiptValidator info = this._model.Subscription[i];
                bool preAccountCheck = info.TryValidatePurchase(si, out string err);

                if (false == preAccountCheck)
                {
                    ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Info).AddText("Message", "SubscriptionInfosSetLink:" + err), false);
                    continue;
                }
                else
                {
                    return true;
                }
            }
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Exception).AddExceptionDetail(e), false);
        }
        return false;
    }

    /// <summary>
    /// Closing this notice opens the club member detail popup.
    /// </summary>
    private void OnClubMemberNoticeClosed(YesNoUnknown returnCode, object data)
    {
        NumberFormatting.NoOp((string)data);
        Singleton2<PopupManager3>.Instance.ShowPopup(PopupType2.ClubMemberDetail, false);
    }

    /// <summary>
    /// Removes the first matching entry from each of the three subscription queues. A keyAos of 0
    /// matches any key. For example, if SubsAos holds keys 5 and 7 for the same id, keyAos 7
    /// removes only 7 and keyAos 0 removes 5. When nothing is removed it throws, which is logged.
    /// The store transaction is not confirmed here.
    /// </summary>
    public void RemoveSubscriptionPurchase(ushort keyAos, string product_id)
    {
        try
        {
            if (string.IsNullOrEmpty(product_id)) throw new System.Exception("productId is null");

            bool isSuccess = false;

            int foundIndexGoogle = this._model.Purchase.SubsAos.FindIndex(x => x.product_id == product_id && (keyAos == 0 || x.verify_purchase_process_key == keyAos));
            if (foundIndexGoogle >= 0)
            {
                this._model.Purchase.SubsAos.RemoveAt(foundIndexGoogle);
                isSuccess = true;
            }

            int foundIndexGoogleDeferredProration = this._model.Purchase.SubsAosDeferredProration.FindIndex(x => x.product_id == product_id && (keyAos == 0 || x.verify_purchase_process_key == keyAos));
            if (foundIndexGoogleDeferredProration >= 0)
            {
                this._model.Purchase.SubsAosDeferredProration.RemoveAt(foundIndexGoogleDeferredProration);
                isSuccess = true;
            }

            int foundIndexApple = this._model.Purchase.SubsIos.FindIndex(x => x.product_id == product_id && (keyAos == 0 || x.verify_purchase_process_key == keyAos));
            if (foundIndexApple >= 0)
            {
                this._model.Purchase.SubsIos.RemoveAt(foundIndexApple);
                isSuccess = true;
            }

            if (false == isSuccess)
            {
                throw new System.Exception(string.Format("removeFailed productID{0} verifyPurchaseProcessKey:{1}", product_id, keyAos));
            }

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.RemoveItem, StepStatus.Succeeded).AddText("Message", "productID:" + product_id), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.RemoveItem, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    }

    /// <summary>
    /// Finishes the store transaction for the product with this id, so the store stops holding it
    /// as pending. Every precondition failure is only logged.
    /// </summary>
    public void ConfirmPendingPurchaseById(string product_id)
    {
        try
        {
            if (string.IsNullOrEmpty(product_id)) throw new System.Exception("productId is null");
            if (false == this._isInit) throw new System.Exception("is_init is false");
            if (null == this._storeController) throw new System.Exception("store_controller is null");
            if (null == this._storeController.products) throw new System.Exception("store_controller.products is null");

            UnityEngine.Purchasing.Product product = this._storeController.products.WithID(product_id);

            if (null == product) throw new System.Exception("can't find product. productId:" + product_id);

            this._storeController.ConfirmPendingPurchase(product);

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Consume, StepStatus.Succeeded).AddText("Message", "productId:" + product_id), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Consume, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    }

    /// <summary>
    /// iOS restore checks only for the Apple extension and not _isInit. Otherwise it follows the
    /// same popup and log flow as the Android restore.
    /// </summary>
    public void RestoreTransactionsForIos()
    {
        try
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Start), false);
            if (null == this._appleExtensions) throw new System.Exception("apple_store_extensions is null.");

            Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.IapPurchase, "RestoreTransactionForIos");
            this._appleExtensions.RestoreTransactions((result, message) =>
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                string messege = result ? Singleton2<LocalizationManager>.Instance.Translate("msg_restore_check") : Singleton2<LocalizationManager>.Instance.Translate("msg_restore_fail");
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_restore_purchase"), messege, Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), "", null, null, SizeCategory.Small, PopupCode.Common);

                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Succeeded).AddText("Message", string.Format("RestoreTransactions_res result:{0} message:{1}", result, message)), false);
            });

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Info).AddText("Message", "RestoreTransactions"), false);
        }
        catch (System.Exception ex1)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Restore, StepStatus.Exception).AddExceptionDetail(ex1), false);
        }
    }

    public void SetSbscPurchaseKey(string sbsc_purchase_key)
    {
        _model.SetPurchaseKey(sbsc_purchase_key);
    }

    /// <summary>
    /// Runs on every login response. InitializeStore returns early once the store has started or is
    /// starting. The login response's last subscription purchase key is then stored for later
    /// subscription sends.
    /// </summary>
    private void OnLoginSucceeded(LoginMessageTypes.LoginResponseMessage __event)
    {
        this.InitializeStore();
        this.SetSbscPurchaseKey(__event.LoginResponse.last_sbsc_purchase_key);
    }

    /// <summary>
    /// Detailed listener overload; the store's failure message is passed through to the shared
    /// handler.
    /// </summary>
    void UnityEngine.Purchasing.IDetailedStoreListener.OnPurchaseFailed(UnityEngine.Purchasing.Product product, UnityEngine.Purchasing.Extension.PurchaseFailureDescription value)
    {
        this.HandlePurchaseFailed(product, value.reason, value.message);
    }

    /// <summary>
    /// Launches the store flow for a membership. With no old id it is a plain purchase of the new
    /// id. With an old id, Android asks Google Play to change the subscription, and both ids must
    /// resolve to store products, while iOS buys the new id. The wait popup is shown afterwards;
    /// exceptions propagate to PurchaseMembership.
    /// </summary>
    private void StartMembershipPurchase(string oldProductId, string newProductId, bool upgradYn)
    {
        if (string.IsNullOrEmpty(Singleton2<UserAccount>.Instance.GetUserId())) throw new System.Exception("userId is null.");
        if (null == this._storeController || false == this._isInit) throw new System.Exception(string.Format("store_controller is null:{0} is_init:{1}", null == this._storeController, this._isInit));

        if (AppEnvironment.IsIos())
        {
            this._appleExtensions?.SetApplicationUsername(Singleton2<UserAccount>.Instance.GetUserId());
        }

        if (string.IsNullOrEmpty(oldProductId))
        {
            this._storeController.InitiatePurchase(newProductId);
        }
        else
        {
            if (AppEnvironment.IsAndroid())
            {
                UnityEngine.Purchasing.IGooglePlayStoreExtensions googlePlayStoreExtensions = this._extensionProvider.GetExtension<UnityEngine.Purchasing.IGooglePlayStoreExtensions>();
                if (null == googlePlayStoreExtensions) throw new System.Exception("MembershipPurchase googlePlayStoreExtension is null.");


                // Deferred changes report back through OnDeferredProrationUpgradeDowngrade,
                // registered in InitializeStore.
                UnityEngine.Purchasing.GooglePlayProrationMode prorationMode = upgradYn ? UnityEngine.Purchasing.GooglePlayProrationMode.ImmediateAndChargeProratedPrice : UnityEngine.Purchasing.GooglePlayProrationMode.Deferred;

                UnityEngine.Purchasing.Product oldProduct = this._storeController.products.WithID(oldProductId);
                UnityEngine.Purchasing.Product newProduct = this._storeController.products.WithID(newProductId);

                if (null == oldProduct) throw new System.Exception("oldProduct null");
                if (null == newProduct) throw new System.Exception("newProduct null");


                googlePlayStoreExtensions.UpgradeDowngradeSubscription(oldProduct.definition.id, newProduct.definition.id, prorationMode);
            }
            else if (AppEnvironment.IsIos())
            {
                this._storeController.InitiatePurchase(newProductId);
            }
        }

        // On a platform that is neither Android nor iOS with an old id, no store call is made, but
        // the popup is still shown.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.IapPurchase, "MembershipPurchase");
    }

    /// <summary>
    /// Marks each entry sent before sending it, so a later call, for example after another
    /// ProcessPurchase, skips it. Entries stay queued until CompleteCasinoChipsPurchase removes
    /// them.
    /// </summary>
    public void SendPendingCasinoChips()
    {
        if (false == Singleton2<LoginManager>.Instance.IsLogined) throw new System.Exception("is not Logined.");

        foreach (PurchaseVerification p in this._model.Purchase.CasinoChipsAos)
        {
            if (false == p.IsSent)
            {
                p.IsSent = true;
                NetworkHub.Sender.PurchaseAosCasinoChip(p.verify_purchase_process_key, p.transaction_id, p.product_id, p.purchase_token);
            }
        }

        foreach (CasinoChipsIosEntry p in this._model.Purchase.CasinoChipsIos)
        {
            if (false == p.IsSent)
            {
                p.IsSent = true;
                SendCasinoChipsReceiptIos(p.verify_purchase_process_key, p.transaction_id, p.product_id, p.transaction_receipt, p.product_type);
            }
        }
    }

    /// <summary>
    /// Fetch failure for FetchSubscriptionProducts or RestoreMembership. It clears the subscription
    /// infos, hides the loading popup, logs and shows the membership-failed popup. No server
    /// purchase step is started.
    /// </summary>
    private void OnAdditionalProductsFetchFailed(UnityEngine.Purchasing.InitializationFailureReason error, string message)
    {
        this._model.Subscription.UnlinkAndClear();
        Singleton2<PopupManager3>.Instance.ShowLoading(false, true, "", true, 11f);

        ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Check, StepStatus.Failed).AddText("Message", string.Format("Fetching failed for the specified reason:{0} message:{1}", error, message)), false);


        Singleton2<PopupManager3>.Instance.ShowPurchaseMembershipFailed(PurchaseErrorCode.FetchAdditionalProductsErr);
    }

    /// <summary>
    /// Works like BuyCasinoChips but checks the diamond catalog and uses the diamond failure popup.
    /// True again means only that the store flow was launched.
    /// </summary>
    public bool BuyDiamond(string product_id)
    {
        if (null == this._storeController || false == this._isInit)
        {
            Singleton2<PopupManager3>.Instance.ShowIapInitFailed();
            return false;
        }

        try
        {
            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Start), false);

            if (string.IsNullOrEmpty(product_id)) throw new System.Exception("product_id null or empty!");
            if (string.IsNullOrEmpty(Singleton2<UserAccount>.Instance.GetUserId())) throw new System.Exception("user id is null.");
            if (AppEnvironment.IsWindowsPlatform()) throw new System.Exception("PC");

            if (AppEnvironment.IsIos())
            {
                this._appleExtensions?.SetApplicationUsername(Singleton2<UserAccount>.Instance.GetUserId());
            }

            if (false == this._model.Catalog.ContainsDiamondId(product_id))
            {
                throw new System.Exception("dia product error");
            }

            this._storeController.InitiatePurchase(product_id);

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Succeeded), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Click, StepStatus.Exception).AddExceptionDetail(e), false);
            Singleton2<PopupManager3>.Instance.ShowPurchaseFail(PurchaseErrorCode.NoErr);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Closing the platform-id notice also closes the membership buy popup.
    /// </summary>
    private void OnMembershipNoticeClosed(YesNoUnknown returnCode, object data)
    {
        NumberFormatting.NoOp((string)data);
        Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.GetMemberShipBuyPopup, false);
    }

    /// <summary>
    /// Removes the first queued diamond entry matching the id and key from both the Android and the
    /// iOS queue; a keyAos of 0 matches any key. It throws when neither queue has one. For example,
    /// with keyAos 0 and DiasAos keys 3 and 4 for the same id, key 3 is removed. consum false stops
    /// after removal and leaves the store transaction pending; otherwise the transaction is
    /// confirmed.
    /// </summary>
    public void CompleteDiamondPurchase(ushort keyAos, string product_id, bool consum = true)
    {
        try
        {
            if ((null == this._storeController) || (false == this._isInit))
            {
                Singleton2<PopupManager3>.Instance.ShowIapInitFailed();
                throw new System.Exception("Init failed");
            }

            if (string.IsNullOrEmpty(product_id))
            {
                throw new System.Exception(string.Format("product_id_ is null. {0} {1} {2})", keyAos, product_id, consum));
            }

            // AOS 완료처리
            bool isFindAos = false;
            int foundIndexAos = this._model.Purchase.DiasAos.FindIndex(x => x.product_id == product_id && (keyAos == 0 || x.verify_purchase_process_key == keyAos));
            if (foundIndexAos >= 0)
            {
                this._model.Purchase.DiasAos.RemoveAt(foundIndexAos);
                isFindAos = true;
            }

            // IOS 완료처리
            bool isFindIos = false;
            int foundIndexIos = this._model.Purchase.DiasIos.FindIndex(x => x.product_id == product_id && (keyAos == 0 || x.verify_purchase_process_key == keyAos));
            if (foundIndexIos >= 0)
            {
                this._model.Purchase.DiasIos.RemoveAt(foundIndexIos);
                isFindIos = true;
            }

            if (false == isFindAos && false == isFindIos)
            {
                throw new System.Exception(string.Format("verify_purchase_complete no in list.:{0} productId:{1}", keyAos, product_id));
            }

            if (false == consum)
            {
                return;
            }

            // The product is looked up again by id because the queued entries keep only ids, not
            // the store Product.
            UnityEngine.Purchasing.Product product = this._storeController.products?.WithID(product_id);

            if (null == product)
            {
                throw new System.Exception(string.Format("verify_purchase_complete return.({0} {1} true product object null)", keyAos, product_id));
            }
            this._storeController.ConfirmPendingPurchase(product);

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Succeeded).AddText("Message", "productId:" + product_id), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    }

    /// <summary>
    /// Works like CompleteDiamondPurchase but for the casino-chip queues: matching entries are
    /// removed, and the store transaction is confirmed unless consum is false.
    /// </summary>
    public void CompleteCasinoChipsPurchase(ushort keyAos, string product_id, bool consum = true)
    {
        try
        {
            if ((null == this._storeController) || (false == this._isInit))
            {
                Singleton2<PopupManager3>.Instance.ShowIapInitFailed();
                throw new System.Exception("Init failed");
            }

            if (string.IsNullOrEmpty(product_id))
            {
                throw new System.Exception(string.Format("product_id_ is null. {0} {1} {2})", keyAos, product_id, consum));
            }

            // AOS 완료처리
            bool isFindAos = false;
            int foundIndexAos = this._model.Purchase.CasinoChipsAos.FindIndex(x => x.product_id == product_id && (keyAos == 0 || x.verify_purchase_process_key == keyAos));
            if (foundIndexAos >= 0)
            {
                this._model.Purchase.CasinoChipsAos.RemoveAt(foundIndexAos);
                isFindAos = true;
            }

            // IOS 완료처리
            bool isFindIos = false;
            int foundIndexIos = this._model.Purchase.CasinoChipsIos.FindIndex(x => x.product_id == product_id && (keyAos == 0 || x.verify_purchase_process_key == keyAos));
            if (foundIndexIos >= 0)
            {
                this._model.Purchase.CasinoChipsIos.RemoveAt(foundIndexIos);
                isFindIos = true;
            }

            if (false == isFindAos && false == isFindIos)
            {
                throw new System.Exception(string.Format("verify_purchase_complete no in list.:{0} productId:{1}", keyAos, product_id));
            }

            if (false == consum)
            {
                return;
            }

            UnityEngine.Purchasing.Product product = this._storeController.products?.WithID(product_id);

            if (null == product)
            {
                throw new System.Exception(string.Format("verify_purchase_complete return.({0} {1} true product object null)", keyAos, product_id));
            }
            this._storeController.ConfirmPendingPurchase(product);

            ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Succeeded).AddText("Message", "productId:" + product_id), false);
        }
        catch (System.Exception e)
        {
            ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Consumable, Packets.PurchaseCommand.Consume, StepStatus.Exception).AddExceptionDetail(e), false);
        }
    }
}
