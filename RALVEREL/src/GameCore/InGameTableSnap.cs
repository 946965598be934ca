/*
 * Slides a vertical scroll view between a top position (menu closed) and a bottom position (menu
 * shown), using a DOTween tween that snaps to whichever end the user dragged toward. Drags pass
 * through to the base ScrollRect only while IsMoveLocked is true, which depends on the focused
 * table from TableManager and the popups open on it. The _tweener field is shared by the drag
 * gate, AnimationScroll and OnDisable. Start closes the menu before registering with
 * GameViewRegistry.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace RALVEREL
{
    public class InGameTableSnap : ScrollRect
    {
        #region | SerializeFields |
        [SerializeField]
        private float _rangeDown;

        [SerializeField]
        private float _rangeUp;

        [SerializeField]
        private float _scrollDuration;

        [SerializeField]
        private bool _isDown;

        [SerializeField]
        private ScrollRect _tableScroll;
        #endregion /SerializeFields |

        #region | Private Fields |
        private Tweener _tweener = null;

        /// <summary>
        /// True only when no tween is running, a table is focused, that table is a
        /// HoldemTableViewModel with a valid view and popup controller, and then either its topmost
        /// popup is one of the listed types or it has no squeeze popup and no popups at all. Every
        /// other case gives false and blocks dragging.
        /// </summary>
        private bool IsMoveLocked
        {
            get
            {
                // A running snap tween makes this false, so a drag cannot start while a snap is
                // still moving.
                if (_tweener != null) return false;
                int index = Singleton2<TableManager>.Instance.FocusedGCIndex;
                if (-1 == index) return false;
                if (false == Singleton2<TableManager>.Instance.TryGetTableAt(index, out IPooledTableView ctrl)) return false;
                var bingoInst = ctrl as HoldemTableViewModel;
                if (bingoInst != null)
                {
                    if (false == UnityExtensions.IsValid(bingoInst.View)) return false;
                    var popupController = bingoInst.View.GetTablePopupController();
                    if (false == UnityExtensions.IsValid(popupController)) return false;

                    var topPopup = popupController.GetTopMostPopup();
                    if (topPopup != null)
                    {
                        switch (topPopup.GetPopupType())
                        {
                            case PopupType2.MessageNotice_PreStart:
                            case PopupType2.MessageNotice_BreakTime:
                            case PopupType2.RunItMultiTime:
                            case PopupType2.AllinInsuranceOpponentPopup:
                            case PopupType2.InGameBuyInAuthRequestPopup:
                            case PopupType2.InGameFinalTable:
                                return true;

                        }
                    }
                    if (bingoInst.View.IsOpenSqueezePopup()) return false;
                    return popupController.GetPopupCount() == 0;
                }
                return false;
            }
        }
        #endregion /Private Fields |

        #region | Public Properties |
        public bool IsShowMenu => _isDown;
        #endregion /Public Properties |

        #region | Event Functions |
        protected override void Start()
        {
            base.Start();
            // Puts the view at the top without asking TableFocusController to refocus, since
            // nothing is shown yet.
            CloseMenu(false);
            Singleton2<GameViewRegistry>.Instance.AssignTableSnap(this);
        }

        protected override void OnDisable()
        {
            base.OnDisable();

            if (_tweener != null)
            {
                // Kill also runs the OnKill callback, which clears _tweener. Clearing it here as
                // well keeps the field empty even before that happens.
                _tweener.Kill();
                _tweener = null;
            }
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            // Each drag handler gives up early, so the base ScrollRect never sees a drag that the
            // gate refused.
            if (false == IsMoveLocked) return;
            base.OnBeginDrag(eventData);
        }

        public override void OnDrag(PointerEventData eventData)
        {
            if (false == IsMoveLocked) return;
            base.OnDrag(eventData);
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            if (false == IsMoveLocked) return;
            base.OnEndDrag(eventData);

            // The snap threshold depends on the current state. With the menu down and _rangeDown
            // at 0.8, a release at y 0.5 keeps it down, while a release at 0.9 sends it back up.
            var targetValue = normalizedPosition.y;
            if (_isDown)
            {
                AnimationScroll((targetValue < _rangeDown), true);
            }
            else
            {
                AnimationScroll((targetValue < _rangeUp), true);
            }
        }
        #endregion /Event Functions |

        #region | Private Functions |
        private void AnimationScroll(bool down, bool bSelectRefresh)
        {
            // X is always tweened to 0. Y goes to 0 for the menu shown and 1 for the menu closed.
            _tweener = this.DONormalizedPos(new Vector2(0f, down ? 0f : 1f), _scrollDuration, false)
                                  .SetEase(Ease.OutQuad)
                                  .OnKill(() => _tweener = null);

            // The state changes right away, not when the tween finishes, so IsShowMenu already
            // holds the target state during the animation.
            _isDown = down;
            // While the menu is down, the table scroll view is turned off so it cannot react to
            // input.
            _tableScroll.enabled = !_isDown;
            if (down)
            {
                Singleton2<GameViewRegistry>.Instance.GetBottomMenu().Refresh();
            }
            else
            {
                if (bSelectRefresh)
                {
                    Singleton2<TableFocusController>.Instance.FocusWaitingTable(Singleton2<TableManager>.Instance.FocusedGCIndex);
                }
            }
        }
        #endregion /Private Functions |

        #region | Public Functions |
        public void CloseMenu(bool bSelectRefresh)
        {
            AnimationScroll(false, bSelectRefresh);
        }
        #endregion /Public Functions |
    }
}
