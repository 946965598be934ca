/*
 * Keeps a snapping panel scroll and the controller's selected panel name in step, in both
 * directions. Awake gives the scroll one prefab per panel view and fetches its snapper. Start
 * subscribes to the scroll's events and then initializes it. When the scroll settles and no drag
 * is in progress, the panel the snapper reports in the middle sends its view name through
 * _onChangePanel, which is bound to ChangeTabCommand2. When the bound SelectPanelName changes, or
 * the items are refreshed, the scroll jumps to the item with the matching ViewName; each panel's
 * tab is bound to the same name and command.
 */
using System;
using System.Linq;
using Com.TheFallenGames.OSA.Core;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Views.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PanelScroll : ViewBase<PanelScrollController>
    {
        // --- フィールド ---
        private string _selectPanelName;

        /// <summary>スクロール</summary>
        [SerializeField] protected LoxodonOSAScroll _scroll;
        /// <summary>パネルView</summary>
        [SerializeField] private PanelScrollItemView[] _panelViews;
        /// <summary>スナップ操作</summary>
        private Snapper8 _snapper;
        /// <summary>パネル変更イベント</summary>
        private readonly UnityEvent<string> _onChangePanel = new UnityEvent<string>();
        /// <summary>自分側が初期化完了した時</summary>
        private readonly UnityEvent _onInit = new UnityEvent();


        private void Awake()
        {
            // Prefab order follows _panelViews, one prefab per panel view.
            _scroll.Parameters.Prefabs = _panelViews.Select(x => x.gameObject).ToArray();
            _snapper = _scroll.GetComponent<Snapper8>();
        }

        /// <summary>
        /// 初回処理
        /// </summary>
        protected override void Start()
        {
            base.Start();

            // Subscribed before Init so that an Initialized event raised during Init is not
            // missed, and InitCommand is told the scroll is ready.
            _scroll.Initialized += OnInit;
            _scroll.Init();
            _scroll.ScrollPositionChanged += OnScroll;
        }

        /// <summary>
        /// 初期化完了時
        /// </summary>
        private void OnInit()
        {
            _onInit.Invoke();
        }

        private void OnScroll(double i)
        {
            SerializeView();
        }


        /// <summary>
        /// 画面をシリアライズ設定する
        /// </summary>
        private void SerializeView()
        {
            // Scroll events and OnEndDrag can arrive before the scroll has items, so the method
            // stops here until it has them.
            if (!_scroll.IsInitialized || _scroll.Items == null)
            {
                return;
            }
                

            // While a drag is running, the middle item keeps changing; OnEndDrag calls this again
            // once the drag ends, so the final panel still gets reported.
            if (_scroll.IsDragging)
            {
                return;
            }

            // 現在中央にあるアイテムのインデックス
            var vh = _snapper.GetMiddleVH(out var diff);

            // 現在中央にあるアイテムが、自分自身のパネルじゃなければ
            if (vh == null)
            {
                return;
            }


            // Only PanelScrollItem carries a ViewName, so the method reports nothing when another
            // item type is in the middle.
            if (!(_scroll.Items[vh.ItemIndex] is PanelScrollItem item))
            {
                return;
            }

            // If the controller echoes this name back through SelectPanelName2, the equality check
            // in the SelectPanelName setter keeps it from scrolling again.
            _onChangePanel.Invoke(item.Data.ViewName);
        }

        /// <summary>
        /// ドラッグ終了時 ※縦横スクロールコンポーネントから飛んでくる
        /// </summary>
        /// <param name="data"></param>
        public void OnEndDrag(BaseEventData data)
        {
            SerializeView();
        }





        // --- バインド ---
        /// <summary>変数バインド</summary>
        protected override void BindRowFields(BindingSet<ViewBase<PanelScrollController>, PanelScrollController> bindingSet)
        {
            bindingSet.Bind(this).For(v => v._onInit).To(vm => vm.InitCommand);
            bindingSet.Bind(this).For(v => v.SelectPanelName).To(vm => vm.SelectPanelName2).OneWay();
            bindingSet.Bind(this).For(v => v._onChangePanel).To(vm => vm.ChangeTabCommand2).OneWay();

            foreach (var view in _panelViews)
            {
                var panel = view.PanelView;

                if (panel == null)
                {
                    continue;
                }


                // Unity's object truth test skips tabs that are unassigned or destroyed.
                if (panel.Tab)
                {
                    bindingSet.Bind(panel.Tab).For(v => v.SelectTab).To(vm => vm.SelectPanelName2).OneWay();
                    // Each tab click sends its own PanelName to the same command the scroll uses,
                    // so tabs and swipes change the selection in one way.
                    bindingSet.Bind(panel.Tab.button).For(v => v.onClick).To(vm => vm.ChangeTabCommand2).CommandParameter(panel.PanelName);
                }
            }

            // モデルのスクロールを、正しく動くようにする為にスクロールの初期化のタイミングにバインドしなおす
            _scroll.Binding(bindingSet);
        }

        protected override void ApplyDataContext(PanelScrollController m)
        {
            base.ApplyDataContext(m);

            // After each refresh, every tab is relabelled and shown only if the controller reports
            // that panel via HasPanel, and the scroll then returns to the selected panel.
            _scroll.ItemsRefreshed += (i, count) =>
            {
                foreach (var panelView in _panelViews)
                {
                    var panel = panelView.PanelView;

                    if (panel == null)
                    {
                        continue;
                    }

                    if (panel.Tab)
                    {

                        panel.Tab.SetTabType(panel.PanelName);

                        UnityExtensions.SetActiveIfChanged(panel.Tab.gameObject, m.HasPanel(panel.PanelName));
                    }
                }

                ScrollTo(SelectPanelName);
            };
        }


        public string SelectPanelName
        {
            get => _selectPanelName;
            set
            {
                // Setting the same name again does not start another jump.
                if (_selectPanelName == value)
                {
                    return;
                }

                _selectPanelName = value;
                ScrollTo(_selectPanelName);
            }
        }

        private void ScrollTo(string _)
        {
            if (!_scroll.IsInitialized || _scroll.Items == null)
            {
                return;
            }


            // The jump is skipped while the user drags or a snap animation runs, and it is not
            // retried here.
            if (_scroll.IsDragging || _scroll.IsSnappingAnimationRunning())
            {
                return;
            }

            for (var i = 0; i < _scroll.Items.Count; i++)
            {
                if (!(_scroll.Items[i] is PanelScrollItem item))
                {
                    continue;
                }

                if (item?.Data == null)
                {
                    continue;
                }

                // With item ViewNames "A", "B", "C" and a target of "B", the scroll jumps to index
                // 1 with zero offsets and stops at that first match; blank names never match.
                if (!string.IsNullOrWhiteSpace(item.Data.ViewName) && item.Data.ViewName.Equals(_))
                {
                    _scroll.ScrollTo(i, 0f, 0f);

                    return;
                }
            }
        }
    }
}
