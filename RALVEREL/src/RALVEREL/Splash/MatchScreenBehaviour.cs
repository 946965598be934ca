/*
 * Fifteen public methods each take a camera, read the serialized fit mode, sprite renderer and
 * ratio at the moment of the call, and pass them with this object's transform to one
 * SpriteScaleHelper method. That method's return value becomes the new local scale. The component
 * defines no Unity message methods, so nothing is scaled until outside code calls one of these
 * methods, and which one is called makes no difference to the result. The camera is only a
 * parameter and is never kept, so successive calls can fit the sprite to different cameras. The
 * three fields are read here but never written.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace RALVEREL.Splash
{
    /// <summary>
    /// Scales this object's transform so its sprite fits a camera view, picking the helper by the
    /// serialized fit mode; every public method here runs the same switch, so a change to one mode
    /// has to be repeated in each of them.
    /// </summary>
    public class MatchScreenBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Defaults to Bigger, so an instance left unset in the inspector goes through
        /// FillSpriteToScreen.
        /// </summary>
        [SerializeField] private ResizeMode         matchScreenType = ResizeMode.Bigger;
        /// <summary>
        /// Passed unchanged to every helper call as the extra factor; at the default of 1 it leaves
        /// the helper's result as is.
        /// </summary>
        [SerializeField] private float               ratio           = 1f;
        /// <summary>
        /// Has to be assigned in the inspector, because every case reads spriteRenderer.sprite and
        /// a missing renderer throws before any scale is written.
        /// </summary>
        [SerializeField] private SpriteRenderer spriteRenderer;

        /// <summary>
        /// Overwrites localScale outright rather than multiplying the current value, so calling it
        /// again with the same camera and sprite gives the same result.
        /// </summary>
        public void ApplyScaleForCamera(Camera target)
        {
            // A fit mode that no case handles leaves localScale untouched, with no error.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    // Width mode: GetWidthScale works out the scale from the sprite and the
                    // camera.
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    // C# does not let one case run on into the next, so each case has to end in
                    // break or another jump. Deleting this break is a compile error, not a silent
                    // fall-through into the Height case.
                    break;
                case ResizeMode.Height:
                    // Height mode: GetHeightScale works out the scale from the sprite and the
                    // camera.
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    // Bigger mode goes to FillSpriteToScreen.
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    // Smaller mode goes to FitSpriteToScreen.
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    // Both mode goes to GetSpriteScale.
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    // Preferred mode goes to FitSpriteToCamera.
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    // After the matching case's break, control leaves the switch and the method
                    // returns. So each call runs exactly one helper, and the assignment to
                    // localScale is its only side effect.
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void ReapplyScaleForCamera(Camera target)
        {
            // Trace with matchScreenType set to Height and ratio 1: the switch lands on the Height
            // case and GetHeightScale receives (transform, spriteRenderer.sprite, target, 1f). Its
            // result is stored in localScale, and break skips the four cases after it.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void UpdateScaleForCamera(Camera target)
        {
            // The sprite is fetched from the renderer on every call rather than cached. After the
            // renderer is given a different sprite, the next call sizes for the new one. Nothing
            // here reacts to that change by itself, so the old scale stays until one of these
            // methods is called again.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    // Every case reads spriteRenderer.sprite in its own call, but only one case
                    // runs, so the property is read once per call.
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void AdjustScaleToCamera(Camera target)
        {
            // The result is written to localScale, which Unity applies relative to the parent
            // transform. Changing a parent's scale afterwards therefore changes the size on
            // screen, and no code here corrects it until the next call.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void FitScaleToCamera(Camera target)
        {
            // The arguments, transform included, are evaluated and the helper runs before the
            // assignment. If the helper reads this object's current localScale, it sees the value
            // left by the previous call, not a reset one.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera; each call goes by the fit mode set when
        /// it runs, so changing matchScreenType at runtime takes effect on the next call.
        /// </summary>
        public void Match(Camera target)
        {
            // Trace for a freshly added component left at its defaults: matchScreenType is Bigger
            // and ratio is 1. This call therefore reaches FillSpriteToScreen(transform,
            // spriteRenderer.sprite, target, 1f), and its result replaces localScale.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    // Trace with Width and ratio set to 2 in the inspector: the call becomes
                    // GetWidthScale(transform, spriteRenderer.sprite, target, 2f), and no other
                    // helper is consulted.
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void ResizeScaleToCamera(Camera target)
        {
            // transform here is this component's own Transform, not the renderer's. If
            // spriteRenderer points at a renderer on another object, this object is the one
            // rescaled, while the sprite is read from the other one.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void RescaleToCameraView(Camera target)
        {
            // The six cases differ only in the helper they name, and each passes the same four
            // arguments in the same order. Adding a mode means adding one more case of this shape
            // to every one of the fifteen switches.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void ScaleToCameraView(Camera target)
        {
            // The switch matches by case label, so the order of the cases has no effect on which
            // helper runs; only the pairing of label to helper matters. Smaller pairs with
            // FitSpriteToScreen, Bigger with FillSpriteToScreen, and Preferred with
            // FitSpriteToCamera, names that are easy to swap by mistake when editing.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void RefreshScaleForCamera(Camera target)
        {
            // The method returns nothing. A caller that needs the new scale reads
            // transform.localScale after the call, where it finds whatever the chosen helper
            // returned.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void SetScaleForCamera(Camera target)
        {
            // matchScreenType is private and nothing in this class assigns it. It keeps the value
            // loaded from the serialized data unless something outside this code, such as the
            // inspector, changes it.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void ApplyCameraFit(Camera target)
        {
            // No check is made on target before it is handed on, so a null camera reaches the
            // helper as given. What happens then depends on that helper alone.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void ReapplyCameraFit(Camera target)
        {
            // If the helper throws, the assignment never happens, because the right-hand side is
            // evaluated first. localScale then keeps its previous value rather than a partial one,
            // and the exception passes to the caller.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void UpdateCameraFit(Camera target)
        {
            // Trace with Preferred and ratio 0.5: the call becomes FitSpriteToCamera(transform,
            // spriteRenderer.sprite, target, 0.5f), and whatever it returns is written to
            // localScale in one assignment.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    break;
            }
        }

        /// <summary>
        /// Same switch and result as ApplyScaleForCamera.
        /// </summary>
        public void RefreshCameraFit(Camera target)
        {
            // Both maps to GetSpriteScale, a helper separate from the Width and Height ones.
            // Nothing in this switch combines the Width and Height results itself, so any
            // combining happens inside GetSpriteScale.
            switch (matchScreenType)
            {
                case ResizeMode.Width:
                    transform.localScale = SpriteScaleHelper.GetWidthScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Height:
                    transform.localScale = SpriteScaleHelper.GetHeightScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Bigger:
                    transform.localScale = SpriteScaleHelper.FillSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Smaller:
                    transform.localScale = SpriteScaleHelper.FitSpriteToScreen(transform, spriteRenderer.sprite, target, ratio);

                    break;
                case ResizeMode.Both:
                    transform.localScale = SpriteScaleHelper.GetSpriteScale(transform, spriteRenderer.sprite, target, ratio);
                    break;
                case ResizeMode.Preferred:
                    transform.localScale = SpriteScaleHelper.FitSpriteToCamera(transform, spriteRenderer.sprite, target, ratio);
                    // This is the last case of the last method. A change to any mapping has to be
                    // repeated in all fifteen switches above, or some methods will scale
                    // differently from the rest.
                    break;
            }
        }
    }
}
