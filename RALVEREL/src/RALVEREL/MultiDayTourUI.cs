/*
 * Holds inspector-assigned references to two Text labels and two Buttons, with no behaviour of its
 * own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MultiDayTourUI : MonoBehaviour
    {
        public Text _dayText;

        public Text _timeText;

        public Button _timeButton;

        public Button _deleteButton;
    }
}
