/*
 * Shows a merge guide entry by writing each MergeList key on its own line into the inherited guide
 * text.
 */
using System.Text;

namespace RALVEREL
{
    public class GuideMergeItemView : GuideItemView
    {
        public override void SetData(GuideItemData itemData)
        {
            // Data of any other type is ignored and leaves the text unchanged.
            if (itemData is not GuideMergeItemData castedData)
                return;

            StringBuilder sb = new StringBuilder();

            foreach (var key in castedData.MergeList)
            {
                sb.AppendLine(key);
            }
            
            _guideText.text = sb.ToString();
        }
    }
}
