using System;
using UnityEngine;

public class CardSqueezeTest : MonoBehaviour
{
    [SerializeField] Animator _card_anim;

    public bool is_anim_start;
    public bool is_card_open = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (is_anim_start)
        {
            // While the flag is set, Progress is pinned to 1 every frame.
            _card_anim.SetFloat("Progress", 1);
        }
    }
}
