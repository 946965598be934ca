/*
 * Switches a hand-history row between the player's own layout and another player's layout, and
 * puts a given sprite into the icon of the layout being shown. Every public method here follows
 * the same steps. The other-player object is made active exactly when isMine is false, and the
 * mine object exactly when it is true. SetActive is called only when the current state differs,
 * the sprite goes to the icon on the shown side, and SyncParentHeight is then given that shown
 * object. The icon on the hidden side keeps its previous sprite.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;
    using DG.Tweening;
    using Loxodon.Framework.Contexts;

    public class InGameHandHistoryItemSplash : InGameHandHistoryPlayerItem
    {

        /// <summary>
        /// Icon inside the other-player object; written only when isMine is false.
        /// </summary>
        [SerializeField] private Image _other_icon;
        /// <summary>
        /// Icon inside the mine object; written only when isMine is true.
        /// </summary>
        [SerializeField] private Image _mine_icon;

        /// <summary>
        /// When isMine is true, _other_obj goes inactive, _mine_obj goes active, _mine_icon gets
        /// the sprite and _mine_obj is passed to SyncParentHeight; when it is false the roles swap.
        /// </summary>
        public void RefreshSplashIcon01(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            // isTrue is always true, so isMine != isTrue is just !isMine; the test asks whether
            // _other_obj's active state differs from "not mine".
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            // Picked after both SetActive steps, so the object handed to SyncParentHeight is
            // already in its active state.
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Gives the same result as RefreshSplashIcon01: with isMine false, _other_obj ends active,
        /// _mine_obj ends inactive, and _other_icon shows the sprite before _other_obj is passed to
        /// SyncParentHeight.
        /// </summary>
        public void RefreshSplashIcon02(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Compares against !isMine directly; if _other_obj is already active and isMine is false,
        /// no SetActive call is made on it.
        /// </summary>
        public void RefreshSplashIcon03(bool isMine, Sprite icon)
        {
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Here the activation value is also written as isMine != isTrue, which, with isTrue fixed
        /// at true, is the same !isMine used in the comparison.
        /// </summary>
        public void RefreshSplashIcon04(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Both visibility checks run before the sprite is set, so the icon is assigned on an
        /// object that is already in its final active state.
        /// </summary>
        public void RefreshSplashIcon05(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Example: isMine true with both objects active switches _other_obj off, leaves _mine_obj
        /// untouched, and gives _mine_icon the sprite.
        /// </summary>
        public void RefreshSplashIcon06(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// The comparison uses !isMine and the assignment uses isMine != isTrue; both give the same
        /// value, so _other_obj always ends as the opposite of isMine.
        /// </summary>
        public void RefreshSplashIcon07(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Only one icon field changes per call; a null sprite sets just the shown side's icon to
        /// null.
        /// </summary>
        public void RefreshSplashIcon08(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Same steps without the isTrue helper: _other_obj follows !isMine and _mine_obj follows
        /// isMine.
        /// </summary>
        public void RefreshSplashIcon09(bool isMine, Sprite icon)
        {
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Call with isMine and the sprite; _holder's two objects and both icon fields must already
        /// be assigned, because none of them is checked for null.
        /// </summary>
        public void SetItem(bool isMine, Sprite icon)
        {
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// With isMine false and _mine_obj already inactive, only the other side is touched:
        /// _other_obj is activated if needed and _other_icon gets the sprite.
        /// </summary>
        public void RefreshSplashIcon10(bool isMine, Sprite icon)
        {
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Because both objects are set from one flag, exactly one of them is active when the call
        /// returns.
        /// </summary>
        public void RefreshSplashIcon11(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// The sprite is stored as given, with no check for whether the same sprite is already in
        /// place.
        /// </summary>
        public void RefreshSplashIcon12(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Calling twice with the same isMine makes no SetActive calls the second time, only the
        /// sprite assignment and SyncParentHeight.
        /// </summary>
        public void RefreshSplashIcon13(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(!isMine);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// _other_obj's new state is written as isMine != isTrue, which is false when isMine is
        /// true.
        /// </summary>
        public void RefreshSplashIcon14(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// SyncParentHeight is called on every path, even when neither object changed its active
        /// state.
        /// </summary>
        public void RefreshSplashIcon15(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// Example: with isMine false, _other_obj inactive and _mine_obj active, _other_obj is
        /// turned on, _mine_obj is turned off, and _other_icon takes the sprite.
        /// </summary>
        public void RefreshSplashIcon16(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// _holder comes from the base class; its _other_obj and _mine_obj are the two alternate
        /// layouts toggled here.
        /// </summary>
        public void RefreshSplashIcon17(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != (isMine != isTrue))
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }

        /// <summary>
        /// As in the other variants, the end state depends only on isMine and the sprite, not on
        /// which objects were active before.
        /// </summary>
        public void RefreshSplashIcon18(bool isMine, Sprite icon)
        {
            bool isTrue = true;
            if (this._holder._other_obj.activeSelf != !isMine)
            {
                this._holder._other_obj.SetActive(isMine != isTrue);
            }
            if (this._holder._mine_obj.activeSelf != isMine)
            {
                this._holder._mine_obj.SetActive(isMine);
            }
            GameObject target = isMine ? this._holder._mine_obj : this._holder._other_obj;
            if (isMine)
            {
                this._mine_icon.sprite = icon;
            }
            else
            {
                this._other_icon.sprite = icon;
            }
            this.SyncParentHeight(target);
        }
    }
}
