using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One slot of a wheel picker: the label and the list index it shows (-1 for a blank slot).
/// </summary>
public class InfiniWheelItem : MonoBehaviour
{
    [SerializeField] private Text _text;

    public int ItemIndex { get; private set; } = -1;

    public Text Text => _text;

    public void Init(string label, int index)
    {
        _text.text = label;
        ItemIndex = index;
    }
}
