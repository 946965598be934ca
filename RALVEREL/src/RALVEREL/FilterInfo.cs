/*
 * Serializable filter definition: a title and a list of entries, each naming a field with a sort
 * order and display options, shown as the field followed by an order arrow.
 */
namespace RALVEREL
{
    using System;
    using UnityEngine;

    [Serializable]
    public class FilterInfo
    {
        public string title;
        public Data[] data;

        [Serializable]
        public class Data
        {
            public string field;
            public byte order;
            public object etc;
            public Sprite sprite;
            public int period;
            public float spriteScale = 1f;

            public override string ToString()
            {
                string arrow;
                // Order 1 appends ▲, 2 appends ▼, and any other value appends nothing, so field
                // "name" with order 2 prints "name▼".
                switch (order)
                {
                    case 1:
                        arrow = "▲";
                        break;
                    case 2:
                        arrow = "▼";
                        break;
                    default:
                        arrow = string.Empty;
                        break;
                }
                return field + arrow;
            }
        }
    }
}
