/*
 * Shows a guide entry by copying its Desc into a serialized Text; all six virtual methods do
 * exactly this, so a subclass can override each one separately.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GuideItemView : MonoBehaviour
    {
        [SerializeField]
        protected Text _guideText = null;

        public virtual void SetData(GuideItemData data)
        {
            // data must not be null and _guideText must be assigned; there is no fallback text.
            _guideText.text = data.Desc;
        }
        
        public virtual void ApplyGuideText(GuideItemData data)
        {
            _guideText.text = data.Desc;
        }
        
        public virtual void RenderGuideText(GuideItemData data)
        {
            _guideText.text = data.Desc;
        }
        public virtual void ShowGuideText(GuideItemData data)
        {
            _guideText.text = data.Desc;
        }
        public virtual void UpdateGuideText(GuideItemData data)
        {
            _guideText.text = data.Desc;
        }
        public virtual void BindGuideText(GuideItemData data)
        {
            _guideText.text = data.Desc;
        }
    }
}
