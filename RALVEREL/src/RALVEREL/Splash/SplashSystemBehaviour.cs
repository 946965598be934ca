/*
 * Runs the splash-item feature at a table by wiring the launcher, inventory, shooter and skip dim
 * to shared handles built from the table, then reacting to ticket, hand, seat and play events.
 * SetData holds the usable flag and remaining count that OnTicketInfo, OnHandEnd and OnUse check
 * to choose between showing the inventory and hiding both panels. Picking an inventory item sends
 * a prepare request and opens the launcher, and using it sends a use request. Incoming plays are
 * mapped through ItemIdConverter and shot per target seat. Initialize must run first, since the
 * handlers read the fields it sets.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;

namespace RALVEREL.Splash
{
    public class SplashSystemBehaviour : MonoBehaviour
    {
        [SerializeField] private SplashSettingObject setting;
        [SerializeField] private SplashShooterBehaviour splashShooter;

        // 스플래시 런처
        [SerializeField] private UISplashLauncher splashLauncher;

        // 스플래시 인벤토리
        [SerializeField] private UISplashInventory splashInventory;

        // 스킵 딤드.
        [SerializeField] private SplashSkipDim splashSkipDim;
        [SerializeField] private RectTransform viewPort;
        [SerializeField] private RectTransform targetMe;

        // PopupController 얻기 위함,
        private TablePopupController _tablePopupController;
        private PlayerSeatController _playerSeatController;
        private SharedUiHandles _dependency;
        public LookupTable2 ItemIdConverter;
        public ISeatProvider TargetController;

        // 사용할 수 있는 여부
        private bool _canUse;

        // 남은 수
        private int _remainCount;
        private RectTransformTarget _targetMe;
        private HoldemTableViewModel _tableInfo;
        private UISplashInventory _splashInventory;

        public void Initialize(HoldemGameTable table)
        {
            _tableInfo = table.ViewModel;
            _tablePopupController = table.GetTablePopupController();
            _playerSeatController = table.GetPlayerSeatController();
            _targetMe = new RectTransformTarget(targetMe);
            ItemIdConverter = new LookupTable2();
            TargetController = new PlayerSeatAdapter(_tableInfo, _playerSeatController);
            _dependency = new SharedUiHandles
            {
                Vibrate = new TableVibrator(_tableInfo),
                Sound = new SoundEffectController(_tableInfo),
                SplashGraphics = SplashGraphics.FindThis(),
                SplashCanvas = SplashMainCanvas.GetCanvas(),
                Viewport = viewPort,
                ExceptionHandler = new ExceptionLogger(),
                SplashSkipDim = splashSkipDim
            };

            splashLauncher.Construct(_dependency, "Expires in {0} Hands");

            // The grid has one row per setting group and as many columns as the longest group, so
            // groups of 2 and 3 items give a 2 by 3 grid; null groups or items leave their cells
            // null.
            int settingCount = setting.settingGroups.Length;               // n Type
            int settingColumn = setting.settingGroups.Max(x => x.ItemSettings.Length)     // n Column
                ; 
            ITableEventHandler[,] launchSettings = new ITableEventHandler[setting.settingGroups.Length, settingColumn];
            for (int i = 0; i < settingCount; i++)
            {
                var group = setting.settingGroups[i];
                if (group == null)
                {
                    continue;
                }

                for (int j = 0; j < group.ItemSettings.Length; j++)
                {
                    var itemData = group.ItemSettings[j];
                    if (itemData == null)
                    {
                        continue;
                    }

                    launchSettings[i, j] = new SplashPool(_dependency, itemData.CreateFactory13());
                }
            }

            splashShooter.Construct(launchSettings);
        }


        /// <summary>
        /// Every id known to ItemIdConverter is skipped with the same first argument, 1, that Play
        /// uses for shots aimed at the own seat.
        /// </summary>
        public void OnSkipBeHit()
        {
            foreach (var id in ItemIdConverter.Items)
            {
                splashShooter.Skip(1, id);
            }
        }

        public void Refresh()
        {
            if (!_tableInfo.HasMySeat())
            {
                splashLauncher.Hide();
                splashInventory.Hide();    
            }
        }

        public void OnTerminate()
        {
            // Unlike OnStandUp, this also resets volume, stops every shot in flight and
            // force-hides the dim instead of only skipping shots.
            SetData(false, 0);
            _dependency.Sound.ResetVolume();
            splashShooter.StopAll();
            splashLauncher.Hide();
            splashInventory.Hide();
            splashSkipDim.ForceHide();
        }

        public void OnStandUp()
        {
            SetData(false, 0);
            OnSkipBeHit();
            splashLauncher.Hide();
            splashInventory.Hide();
        }

        public void ReadyLaunch(int selfId)
        {
            // Without an own seat the launcher is left untouched. Otherwise it gets the own seat
            // and the use, inventory and popup callbacks.
            if (TargetController.MySeatId is not { } mySeatId)
            {
                return;
            }

            splashLauncher.SetData(selfId, TargetController.GetSeat(mySeatId),
                OnUse,
                splashInventory.Show,
                ShowSplashPopup
            );

            splashLauncher.Show();
        }

        public void OnTicketInfo(bool hasInventory, int count)
        {
            SetData(hasInventory, count);

            // SetData decides _canUse, so the inventory shows only with an inventory, a positive
            // count, an own seat and an active membership.
            if (_canUse)
            {
                splashLauncher.Hide();
                splashInventory.SetCallback(OnSelectChestItem);
                splashInventory.Show();
            }
            else
            {
                splashLauncher.Hide();
                splashInventory.Hide();
            }
        }

        public void OnHandEnd()
        {
            // Each finished hand takes one use off: 3 becomes 2, and 1 becomes 0, which makes
            // SetData clear _canUse. The floor at 0 keeps the count from going negative.
            SetData(_canUse, Mathf.Max(0, _remainCount - 1));

            if (_canUse)
            {
                splashLauncher.Hide();
                splashInventory.SetCallback(OnSelectChestItem);
                splashInventory.Show();
            }
            else
            {
                splashLauncher.Hide();
                splashInventory.Hide();
            }
        }

        public void AimTargets(List<sbyte> targetSeats)
        {
            int launcherIndex = 0;

            // The own seat is never aimed at, and launcherIndex counts only seats that resolve, so
            // launcher slots stay contiguous; seats [own, 2, 5] with both resolving aim slots 0
            // and 1.
            for (int i = 0, count = targetSeats.Count; i < count; i++)
            {
                if (TargetController.MySeatId == targetSeats[i])
                {
                    continue;
                }

                if (TargetController.GetSeat(targetSeats[i]) is { } target)
                {
                    splashLauncher.Aim(target, launcherIndex);
                    launcherIndex++;
                }
            }
        }

        public void Play(int itemId, sbyte fromSeat, List<sbyte> targetSeats)
        {
            IUiTransformHolder from = TargetController.GetSeat(fromSeat);

            if (from == null)
            {
                return;
            }

            // An item id that the converter can't map ends the play before any shot.
            if (ItemIdConverter.Convert(itemId) is not { } networkId)
            {
                return;
            }

            int launchingIndex = 0;
            for (int i = 0, count = targetSeats.Count; i < count; i++)
            {
                // A sender listed among its own targets is skipped, so it never shoots itself.
                if (fromSeat == targetSeats[i])
                {
                    continue;
                }

                if (TargetController.MySeatId == targetSeats[i])
                {
                    // Shots at the own seat go to the fixed targetMe transform with first argument
                    // 1 and always play sound and vibration.
                    var setting = new SplashTransitionRequest

                    {
                        From = from,
                        To = _targetMe,
                        LaunchingIndex = launchingIndex,
                        PlaySound = true,
                        PlayVibration = true
                    };

                    splashShooter.Play(1, networkId, setting);
                    launchingIndex++;
                    continue;
                }

                if (TargetController.GetSeat(targetSeats[i]) is { } to)
                {
                    // For other seats only launch 0 makes sound and vibration. launchingIndex also
                    // counts own-seat shots, so targets [own, 3] give seat 3 index 1, which stays
                    // silent.
                    var setting = new SplashTransitionRequest
                    {
                        From = from,
                        To = to,
                        LaunchingIndex = launchingIndex,
                        PlaySound = launchingIndex == 0,
                        PlayVibration = launchingIndex == 0
                    };

                    splashShooter.Play(0, networkId, setting);
                    launchingIndex++;
                }
            } // for
        }

        private void OnSelectChestItem(int selfId)
        {
            splashInventory.Hide();

            // The prepare request and launcher follow only while a seat is held; otherwise the
            // inventory just closes.
            if (_tableInfo.HasMySeat())
            {
                NetworkHub.Sender.PrepareSplashItem(_tableInfo.GCKey);
                ReadyLaunch(selfId);
            }
        }

        public void PlayOnUse(int localItemId, List<sbyte> targetSeats)
        {
            if (TargetController.MySeatId is not { } mySeatId)
            {
                return;
            }

            Play(localItemId, mySeatId, targetSeats);
        }

        private void OnUse(int selfId)
        {
            if (!_canUse)
            {
                return;
            }

            // State is cleared before the use request is sent, so a second click stops at the
            // _canUse check.
            SetData(false, 0);
            splashLauncher.Hide();
            splashInventory.Hide();

            int itemType = ItemIdConverter.ConvertBack(selfId);
            if (_tableInfo.HasMySeat())
            {
                NetworkHub.Sender.UseSplashItem(_tableInfo.GCKey, (ItemType)itemType);
            }
        }

        private void ShowSplashPopup()
        {
            Singleton2<PopupManager3>.Instance.ShowSplashInformation(_tablePopupController, _tableInfo.GCKey);
        }

        private void SetData(bool hasInventory, int uses)
        {
            // An inventory with 2 uses but a membership equal to its default gives _canUse false
            // while _remainCount stays 2, so the launcher still shows the count.
            _canUse = hasInventory && uses > 0 && _tableInfo.HasMySeat()
                                   && Singleton2<UserAccount>.Instance.GetActiveMembership() != default;
            _remainCount = hasInventory ? uses : 0;

            splashLauncher.SetExpireCount(_remainCount);
        }

        #region Helper Structure

        private class RectTransformTarget : IUiTransformHolder
        {
            private RectTransform _rectTransform;
            private Transform _transform;

            public RectTransformTarget(RectTransform rectTransform)
            {
                _transform = rectTransform.transform;
                _rectTransform = rectTransform ; 
            }

            /// <summary>
            /// Reports valid in every case, unlike seat targets that come from the seat provider.
            /// </summary>
            public bool IsValid => true;
            
            public Transform Transform => _transform;

            public RectTransform RectTransform => _rectTransform;
        }

        #endregion
    }
}
