/*
 * Flips a transform when a button is clicked. Any running sequence is killed, and a new one turns
 * the transform to 90 and then 180 degrees on Y, taking 0.25 seconds for each step.
 */
using UnityEngine;
using DG.Tweening;

public class Test_CardRolling : MonoBehaviour
{
    [SerializeField]
    Transform _rotate_obj;

    private Sequence _doTweenSequence = DOTween.Sequence();

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnClickButton()
    {
        // Killing first stops two sequences from rotating the same transform at once.
        if (_doTweenSequence != null)
        {
            _doTweenSequence.Kill();
            _doTweenSequence = null;
        }
        _doTweenSequence = DOTween.Sequence();
        _doTweenSequence.Append(_rotate_obj
                .DOLocalRotate(new Vector3(0, 90, 0), 0.25f)
        );

        _doTweenSequence.Append(_rotate_obj
        .DOLocalRotate(new Vector3(0, 180, 0), 0.25f)
        );
    }
}
