using UnityEngine;
using UnityEngine.UI;

public static class PageOrderHelper
{
    public static void CopyTransform(Transform source, Transform target)
    {
        target.position = source.position;
        target.rotation = source.rotation;
        // World position and rotation but local scale: sizes match only under equally scaled
        // parents.
        target.localScale = source.localScale;
    }

    public static void HideCanvas(GameObject page)
    {
        CanvasGroup canvasGroup = page.GetComponent<CanvasGroup>();

        // The page stays active; it is hidden and stops catching touches.
        canvasGroup.alpha = 0;
        canvasGroup.blocksRaycasts = false;

        // 비활성화될 팝업의 Sibling Index를 가장 앞으로 설정하지 않으면, 
        // Hierarchy 럭일적으로 정렬했을 때, Sibling Index가 낮은 것부터 화면 상위 렌더링 레이어로 그려지기 때문에
        // 의도한대로 정렬되지 않게 됩니다.
        page.transform.SetAsFirstSibling();
    }

    public static void ShowCanvas(GameObject page)
    {
        CanvasGroup canvasGroup = page.GetComponent<CanvasGroup>();

        canvasGroup.alpha = 1;
        canvasGroup.blocksRaycasts = true;
    }
}
