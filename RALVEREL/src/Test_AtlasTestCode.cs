/*
 * On Start, assigns the sprite named pb_lobby_icon_02 from a serialized SpriteAtlas to a
 * serialized UI Image.
 */
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;
using RALVEREL;

public class Test_AtlasTestCode : MonoBehaviour
{
    [SerializeField] Image _testRenderer;
    [SerializeField] SpriteAtlas _sprite_atlas_ugui;

    void Start()
    {
        _testRenderer.sprite = _sprite_atlas_ugui.GetSprite("pb_lobby_icon_02");
    }
}
