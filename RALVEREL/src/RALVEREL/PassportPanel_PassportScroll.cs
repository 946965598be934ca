/*
 * Keeps a SimpleScrollSnap carousel in step with a list of brands; when it settles, the navigation
 * bar moves and the parent requests that brand's tour list.
 */
using System.Collections.Generic;
using UnityEngine;
using P_Live_Brand = ClubPackets.P_Live_Brand;

namespace RALVEREL {
    public class PassportPanel_PassportScroll : MonoBehaviour {
        [SerializeField] private PassportPanel _parent;
        [SerializeField] private GameObject    _obj;

        [SerializeField] private DanielLochner.Assets.SimpleScrollSnap.SimpleScrollSnap _scroll;
        [SerializeField] private GGNavigationBar                                        _brand_navi;

        private List<P_Live_Brand> _lists = new();

        public void SelectPassport() {
            // If the list is empty or shorter than the current panel index (for example, 0 brands
            // and panel 0), nothing is sent.
            if (_lists.Count <= _scroll.CurrentPanel) {
                return;
            }

            _brand_navi.SetPosition(_scroll.CurrentPanel);
            _parent.SendTourListPacket(_lists[_scroll.CurrentPanel].SecondaryBrand);
        }

        public void OnScrollEnd() {
            SelectPassport();
        }

        public void SetDisp(List<P_Live_Brand> brands) {
            var lastCount = _lists.Count;
            _lists = brands;

            // Negative when the list grows, so no panel is removed; for example, 5 old and 3 new
            // gives 2 removals from the back.
            var processCount = lastCount - brands.Count;
            for (int i = 0; i < processCount; i++) {
                _scroll.RemoveFromBack();
            }

            for (int i = 0; i < brands.Count; i++) {
                // Indices at or past the old count need a new panel built from _obj before its
                // item can be filled.
                if (lastCount <= i) {
                    _scroll.AddToBack(_obj);

                    var child = _scroll.Content.GetChild(i);
                    if (null != child) {
                        child.GetComponent<PassportPanel_PassportItem>().SetItemData(brands[i]);
                    }

                    continue;
                }

                var child1 = _scroll.Content.GetChild(i);
                if (null != child1) {
                    child1.GetComponent<PassportPanel_PassportItem>().SetItemData(brands[i]);
                }
            }

            SelectPassport();
            _brand_navi.InitData(brands.Count, _scroll.CurrentPanel);
        }
    }
}
