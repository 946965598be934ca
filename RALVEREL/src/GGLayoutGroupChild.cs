using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GGLayoutGroupChild : MonoBehaviour
{
    void Start()
    {

    }

    /// <summary>
    /// Every wrapper below delegates to RestoreLayoutGroup or VResize.
    /// </summary>
    public IEnumerator EnableLayoutOnly()
    {
        return RestoreLayoutGroup();
    }

    public IEnumerator EnableLayoutLater()
    {
        return RestoreLayoutGroup();
    }

    public IEnumerator ResizeAndRelayout()
    {
        return VResize();
    }

    public IEnumerator ResizeChildAndWait()
    {
        return VResize();
    }

    public IEnumerator EnableLayoutAfterFrame()
    {
        return RestoreLayoutGroup();
    }

    public IEnumerator ResizeToParentHeight()
    {
        return VResize();
    }

    public IEnumerator RestoreLayoutGroup()
    {
        // This needs a VerticalLayoutGroup on the parent, or it throws.
        gameObject.transform.parent.GetComponent<VerticalLayoutGroup>().enabled = true;
        yield break;
    }

    public IEnumerator FitChildToParent()
    {
        return VResize();
    }

    /// <summary>
    /// Stretches this child to fill the parent height left over after its siblings and spacing. For
    /// example, a parent of 600 with siblings of 100 and 100 and spacing of 10 across 3 children
    /// gives 600-200-20=380. The result goes negative if the siblings are taller than the parent.
    /// </summary>
    public IEnumerator VResize()
    {
        Transform parent = gameObject.transform.parent;

        // 부모 렉트의 크기(세로)를 가져옴
        float parentRectHeight = parent.GetComponent<RectTransform>().rect.height;

        // 부모의 자식인 렉트들의 세로 길이를 합치기 위한 참조 변수
        float sumOfChildsHeight = 0.0f;

        // 부모의 모든 자식들을 가져옴(레이어 순서대로 배열됨)
        Transform[] allChildrens = parent.GetComponentsInChildren<Transform>();

        // 부모의 자식들의 개수를 저장하기 위한 변수
        int numOfChildrens = 0;
        //부모의 자식들의 크기 중 x, y를 획득
        foreach (Transform child in allChildrens)
        {
            // GetComponentsInChildren also returns the parent itself and deeper descendants, so
            // only direct children are counted.
            if (child.parent == parent)
            {
                numOfChildrens++;
                // HorizontalOrVerticalLayoutGroup를 상속한 스크립트는 렌더링 중 sizeDelta가 0으로 잡히므로
                // gameObject를 비교하여 자신은 제외함.
                if (child.gameObject == gameObject) { continue; }
                sumOfChildsHeight += child.GetComponent<RectTransform>().sizeDelta.y;
            }

        }
        // 각 children 사이에는 간격이 있을 수 있기 때문에(vertical layout group > spacing)
        // 자식의 수가 1 이상이면 간격도 고려함.
        if (1 < numOfChildrens)
        {
            sumOfChildsHeight += ((numOfChildrens - 1) * parent.GetComponent<VerticalLayoutGroup>().spacing);
        }
        // 부모의 Y size에서 부모의 형제들 Y size의 합계를 빼서 변경한다
        this.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(this.gameObject.GetComponent<RectTransform>().sizeDelta.x, (parentRectHeight - sumOfChildsHeight));

        // The group is turned off for the rest of the frame so it does not overwrite the new
        // sizeDelta right away. It is turned back on after the frame.
        parent.GetComponent<VerticalLayoutGroup>().enabled = false;

        yield return new WaitForEndOfFrame();

        parent.GetComponent<VerticalLayoutGroup>().enabled = true;
    }

    public IEnumerator RestoreLayoutAfterFrame()
    {
        return RestoreLayoutGroup();
    }
}
