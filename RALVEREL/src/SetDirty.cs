/*
 * Flags m_graphic's vertices dirty every frame; Reset fills it from this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetDirty : MonoBehaviour {

    public Graphic m_graphic;

    void Update()
    {
        m_graphic.SetVerticesDirty();
    }

    void Reset()
    {
        m_graphic = GetComponent<Graphic>();
    }
}
