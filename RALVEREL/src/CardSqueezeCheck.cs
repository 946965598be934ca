using RALVEREL;
using UnityEngine;

public class CardSqueezeCheck : MonoBehaviour
{
    [SerializeField] private GameObject _prefab;    
    
    // Start is called before the first frame update
    void Start()
    {
        // 52 cards: i / 13 gives the suit index 0..3, and i % 13 gives the rank index 0..12, e.g.
        // i = 27 gives suit 2, rank 1.
        for (int i = 0; i < 52; i++)
        {
            Instantiate(_prefab, transform).GetComponent<UICardSqueeze>().SetCard((CardSuit)(i / 13), (CardRank)(i % 13));
        }
    }
}
